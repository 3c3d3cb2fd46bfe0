/*
 * Looks up objects by name below a root, depth first. It gives the object or a component on it, or
 * null or default when nothing matches.
 */
using UnityEngine;

/// <summary>
/// 界面查找: finds a named descendant of a display object, depth first
/// </summary>
public class OpLogicBase
{
    private readonly GameObject m_Root;

    public OpLogicBase(GameObject root)
    {
        m_Root = root;
    }

    public GameObject GetGameObject(string name)
    {
        Transform found = Find(m_Root.transform, name);
        return found != null ? found.gameObject : null;
    }

    public T GetComponent<T>(string name)
    {
        GameObject go = GetGameObject(name);
        return go != null ? go.GetComponent<T>() : default(T);
    }

    private static Transform Find(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            // The root itself is never matched, and a child's whole subtree is searched before its
            // next sibling.
            Transform found = child.gameObject.name == name ? child : Find(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
