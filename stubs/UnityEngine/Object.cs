// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour, MonoBehaviour and Transform:
// the scene's objects, their components, and Awake/OnDestroy sent as the engine sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        private string m_name;
        internal bool destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object _a, Object _b) {
            bool aNull = (object)_a == null || _a.destroyed;
            bool bNull = (object)_b == null || _b.destroyed;
            if(aNull || bNull) {
                return aNull && bNull;
            }
            return ReferenceEquals(_a, _b);
        }

        public static bool operator !=(Object _a, Object _b) {
            return !(_a == _b);
        }

        public override bool Equals(object _other) {
            return _other is Object ? this == (Object)_other : (_other == null && destroyed);
        }

        public override int GetHashCode() {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static Object Instantiate(Object _original) {
            if(!(_original is GameObject)) {
                return (Object)_original.MemberwiseClone();
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copies = new List<Object>();
            collect((GameObject)_original, map, copies);
            foreach(Object copy in copies) {
                remapFields(copy, map);
            }
            GameObject root = (GameObject)map[_original];
            root.transform.parent = null;
            foreach(Object copy in copies) {
                if(copy is GameObject) {
                    ((GameObject)copy).isAsset = false;
                    Engine.scene.Add((GameObject)copy);
                }
            }
            foreach(Object copy in copies) {
                if(copy is Component) {
                    Engine.send(copy, "Awake");
                }
            }
            return root;
        }

        public static T Instantiate<T>(T _original) where T : Object {
            return (T)Instantiate((Object)_original);
        }

        public static Object Instantiate(Object _original, Vector3 _position, Quaternion _rotation) {
            GameObject copy = (GameObject)Instantiate(_original);
            copy.transform.position = _position;
            copy.transform.rotation = _rotation;
            return copy;
        }

        private static void collect(GameObject _gameObject, Dictionary<object, object> _map, List<Object> _copies) {
            _map[_gameObject] = _gameObject.MemberwiseClone();
            _copies.Add((Object)_map[_gameObject]);
            foreach(Component component in _gameObject.components) {
                _map[component] = component.MemberwiseClone();
                _copies.Add((Object)_map[component]);
            }
            foreach(Transform child in _gameObject.transform.children) {
                collect(child.gameObject, _map, _copies);
            }
        }

        // Points every field of a copy that refers into the copied tree at the matching copy.
        private static void remapFields(object _copy, Dictionary<object, object> _map) {
            for(Type type = _copy.GetType(); type != null; type = type.BaseType) {
                foreach(FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    object value = field.GetValue(_copy);
                    if(value is IList && !(value is string) && typeof(Object).IsAssignableFrom(elementType(field.FieldType))) {
                        IList list = value is Array ? (IList)((Array)value).Clone() : (IList)Activator.CreateInstance(field.FieldType, value);
                        for(int i = 0; i < list.Count; i++) {
                            if(list[i] != null && _map.ContainsKey(list[i])) {
                                list[i] = _map[list[i]];
                            }
                        }
                        field.SetValue(_copy, list);
                    }
                    else if(value is Object && _map.ContainsKey(value)) {
                        field.SetValue(_copy, _map[value]);
                    }
                }
            }
        }

        private static Type elementType(Type _listType) {
            return _listType.IsArray ? _listType.GetElementType() : (_listType.IsGenericType ? _listType.GetGenericArguments()[0] : typeof(object));
        }

        public static void Destroy(Object _object) {
            if(_object == null) {
                return;
            }
            if(_object is GameObject) {
                GameObject gameObject = (GameObject)_object;
                foreach(Transform child in gameObject.transform.children.ToArray()) {
                    Destroy(child.gameObject);
                }
                foreach(Component component in gameObject.components.ToArray()) {
                    Destroy(component);
                }
                gameObject.transform.parent = null;
                Engine.scene.Remove(gameObject);
            }
            else if(_object is Component) {
                Engine.send(_object, "OnDestroy");
                ((Component)_object).gameObject.components.Remove((Component)_object);
            }
            _object.destroyed = true;
        }

        public static T FindObjectOfType<T>() where T : Object {
            foreach(GameObject gameObject in Engine.scene) {
                if(gameObject.activeInHierarchy && gameObject.GetComponent<T>() != null) {
                    return gameObject.GetComponent(typeof(T)) as T;
                }
            }
            return null;
        }

        public static void DontDestroyOnLoad(Object _object) {
            // This stand-in never unloads a scene.
        }
    }

    public sealed class GameObject : Object {
        internal List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool m_active = true;

        public Transform transform { get; private set; }

        public GameObject(string _name) : this(_name, false) {
        }

        internal GameObject(string _name, bool _isAsset) {
            name = _name;
            isAsset = _isAsset;
            transform = AddComponent<Transform>();
            if(!isAsset) {
                Engine.scene.Add(this);
            }
        }

        public bool activeInHierarchy {
            get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool _value) {
            m_active = _value;
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type _type) {
            Component component = (Component)Activator.CreateInstance(_type, true);
            component.gameObject = this;
            components.Add(component);
            if(!isAsset) {
                Engine.send(component, "Awake");
            }
            return component;
        }

        public T GetComponent<T>() {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type _type) {
            return components.Find(_type.IsInstanceOfType);
        }

        public T GetComponentInChildren<T>() {
            T found = GetComponent<T>();
            foreach(Transform child in transform.children) {
                if(found == null) {
                    found = child.gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        public static GameObject Find(string _name) {
            return Engine.scene.Find(gameObject => gameObject.name == _name && gameObject.activeInHierarchy);
        }

        // Calls the method on every component that has it, as a tap or touch would.
        public void SendMessage(string _methodName, object _value = null) {
            foreach(Component component in components.ToArray()) {
                Engine.send(component, _methodName, _value);
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
    }

    public class Transform : Component {
        private Transform m_parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent {
            get { return m_parent; }
            set {
                if(m_parent != null) {
                    m_parent.children.Remove(this);
                }
                m_parent = value;
                if(m_parent != null) {
                    m_parent.children.Add(this);
                }
            }
        }
    }
}
