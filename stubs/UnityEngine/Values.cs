// Stand-in for UnityEngine's value types and attributes: Vector2, Vector3, Quaternion, Bounds,
// SerializeField and UnityEngine.Events.UnityAction.
using System;

namespace UnityEngine {

    public struct Vector2 {
        public float x, y;

        public Vector2(float _x, float _y) {
            x = _x;
            y = _y;
        }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float _x, float _y, float _z) {
            x = _x;
            y = _y;
            z = _z;
        }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 operator +(Vector3 _a, Vector3 _b) {
            return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z);
        }

        public static Vector3 operator *(Vector3 _a, float _factor) {
            return new Vector3(_a.x * _factor, _a.y * _factor, _a.z * _factor);
        }
    }

    public struct Quaternion {
        // The directions a rotation faces; only kept, never drawn.
        public Vector3 forward, up;

        public static Quaternion identity { get { return LookRotation(Vector3.forward, Vector3.up); } }

        /// <summary>
        /// Unlike Unity, which builds a real rotation from the two directions, this stub stores
        /// them exactly as given and does not normalize them or make them perpendicular.
        /// </summary>
        public static Quaternion LookRotation(Vector3 _forward, Vector3 _up) {
            return new Quaternion { forward = _forward, up = _up };
        }
    }

    public struct Bounds {
        public Vector3 center;
        private Vector3 m_extents;

        public Bounds(Vector3 _center, Vector3 _size) {
            center = _center;
            m_extents = _size * 0.5f;
        }

        public Vector3 ClosestPoint(Vector3 _point) {
            return new Vector3(
                Math.Clamp(_point.x, center.x - m_extents.x, center.x + m_extents.x),
                Math.Clamp(_point.y, center.y - m_extents.y, center.y + m_extents.y),
                Math.Clamp(_point.z, center.z - m_extents.z, center.z + m_extents.z));
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {
    }
}

namespace UnityEngine.Events {
    public delegate void UnityAction();
}
