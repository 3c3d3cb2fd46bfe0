// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour (Unity is not rebuilt).
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;

        /// <summary>A change sends OnEnable or OnDisable, as in Unity.</summary>
        public bool enabled
        {
            get { return m_Enabled; }
            // In this stub, OnEnable is sent even when the GameObject is inactive, while Unity
            // sends it only to objects active in the hierarchy.
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                SendMessage(value ? "OnEnable" : "OnDisable");
            }
        }

        internal void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }
}
