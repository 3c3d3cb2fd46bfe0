// Stand-in for UnityEngine.GameObject (Unity is not rebuilt). The scene is the list of root objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        private readonly List<Component> m_Components = new List<Component>();
        private bool m_ActiveSelf = true;

        public GameObject(string name) : this(name, Type.EmptyTypes)
        {
        }

        /// <summary>Components listed here are added; RectTransform among them replaces the Transform.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            m_Components.Add(transform);
            s_Roots.Add(this);
            foreach (var type in components)
            {
                if (type != typeof(RectTransform))
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public int layer { get; set; }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // In this stub, SetActive only stores the flag, while Unity also sends OnEnable or
            // OnDisable to the enabled behaviours of the object and its children.
            m_ActiveSelf = value;
        }

        public T GetComponent<T>()
        {
            return m_Components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return m_Components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds the component; an enabled Behaviour gets OnEnable, as in Unity.</summary>
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            m_Components.Add(component);
            if (component is Behaviour behaviour && behaviour.enabled)
            {
                behaviour.SendMessage("OnEnable");
            }
            return component;
        }

        /// <summary>Calls the method of that name on every MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var behaviour in GetComponents<MonoBehaviour>())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                method?.Invoke(behaviour, null);
            }
        }

        /// <summary>
        /// Component clones here are shallow copies that get no OnEnable and keep references to the
        /// original's objects, while Unity remaps references inside the copied hierarchy and sends
        /// OnEnable to active clones.
        /// </summary>
        internal GameObject Clone()
        {
            var copy = new GameObject(name + "(Clone)", transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.m_ActiveSelf = m_ActiveSelf;
            copy.layer = layer;
            copy.transform.CopyFrom(transform);
            foreach (var component in m_Components.Skip(1))
            {
                var clone = (Component)component.CloneMembers();
                clone.gameObject = copy;
                copy.m_Components.Add(clone);
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject.Clone();
                child.name = transform.GetChild(i).gameObject.name;
                child.transform.SetParent(copy.transform);
            }
            return copy;
        }
    }
}
