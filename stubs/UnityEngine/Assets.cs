// Stand-in for UnityEngine's assets and the components that draw or play them: Renderer,
// Material, Texture, Texture2D, AudioClip, AudioSource and AnimationCurve. Nothing is drawn;
// the sound played is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine {

    public class Renderer : Component {
        public Material sharedMaterial;
        private bool m_hasOwnMaterial;

        public Material material {
            get {
                if(!m_hasOwnMaterial) {
                    sharedMaterial = Object.Instantiate(sharedMaterial);
                    m_hasOwnMaterial = true;
                }
                return sharedMaterial;
            }
        }

        public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
    }

    public class Material : Object {
        public Texture mainTexture;
        private Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string _property, Vector2 _offset) {
            m_offsets = new Dictionary<string, Vector2>(m_offsets);
            m_offsets[_property] = _offset;
        }

        public Vector2 GetTextureOffset(string _property) {
            Vector2 offset;
            m_offsets.TryGetValue(_property, out offset);
            return offset;
        }
    }

    public class Texture : Object {
    }

    public class Texture2D : Texture {
    }

    public class AudioClip : Object {
    }

    public class AudioSource : Behaviour {
        public AudioClip clip;

        public void Play() {
            Console.WriteLine("[" + name + "] plays " + clip.name);
        }
    }

    [Serializable]
    public class AnimationCurve {
    }
}
