// Stand-in for UnityEngine.Transform and RectTransform (Unity is not rebuilt): a tree of objects, positions kept as set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>No rotation is composed here: the world angles are the local ones.</summary>
        public Vector3 eulerAngles
        {
            get { return localEulerAngles; }
            set { localEulerAngles = value; }
        }

        public Transform parent
        {
            get { return m_Parent; }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        /// <summary>The direct child of that name, or null.</summary>
        public Transform Find(string name)
        {
            // Here a path such as "a/b" matches nothing, while Unity's Transform.Find follows
            // slash-separated paths through descendants.
            return m_Children.Find(child => child.gameObject.name == name);
        }

        public void SetParent(Transform parent)
        {
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
            }
            else
            {
                GameObject.s_Roots.Remove(gameObject);
            }
            // Here local position, rotation and scale stay as set, while Unity's SetParent(parent)
            // keeps the world pose and changes the local values.
            m_Parent = parent;
            if (parent != null)
            {
                parent.m_Children.Add(this);
            }
            else
            {
                GameObject.s_Roots.Add(gameObject);
            }
        }

        public void SetAsLastSibling()
        {
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
                m_Parent.m_Children.Add(this);
            }
        }

        internal virtual void CopyFrom(Transform other)
        {
            localPosition = other.localPosition;
            localEulerAngles = other.localEulerAngles;
            localScale = other.localScale;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 offsetMin { get; set; }

        internal override void CopyFrom(Transform other)
        {
            base.CopyFrom(other);
            var rect = other as RectTransform;
            if (rect != null)
            {
                sizeDelta = rect.sizeDelta;
                offsetMin = rect.offsetMin;
            }
        }
    }
}
