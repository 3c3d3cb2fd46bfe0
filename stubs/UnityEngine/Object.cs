// Stand-in for UnityEngine (the Unity engine is the host and is not rebuilt): only the members the game calls.
// An object is alive until Destroy; a destroyed object compares equal to null, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private bool m_IsDestroyed;

        public string name { get; set; }

        public static GameObject Instantiate(GameObject original)
        {
            return original.Clone();
        }

        public static void Destroy(Object obj)
        {
            // In this stub, destroying a Component does nothing, and a GameObject is detached and
            // marked at once; Unity removes components too and delays destruction until the end of
            // the frame.
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.SetParent(null);
                GameObject.s_Roots.Remove(go);
                MarkDestroyed(go.transform);
            }
        }

        private static void MarkDestroyed(Transform transform)
        {
            transform.gameObject.m_IsDestroyed = true;
            for (int i = 0; i < transform.childCount; i++)
            {
                MarkDestroyed(transform.GetChild(i));
            }
        }

        /// <summary>The components of type T on the active objects of the scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var result = new List<T>();
            foreach (var root in GameObject.s_Roots.ToArray())
            {
                Collect(root.transform, result);
            }
            return result.ToArray();
        }

        private static void Collect<T>(Transform transform, List<T> result) where T : Object
        {
            if (!transform.gameObject.activeSelf)
            {
                return;
            }
            result.AddRange(transform.gameObject.GetComponents<T>());
            for (int i = 0; i < transform.childCount; i++)
            {
                Collect(transform.GetChild(i), result);
            }
        }

        private static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.m_IsDestroyed || (obj is Component c && c.gameObject.m_IsDestroyed);
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal Object CloneMembers()
        {
            return (Object)MemberwiseClone();
        }
    }
}
