using UnityEngine;

/// <summary>
/// 资源管理
/// </summary>
public class GameResMgr
{
    private Transform m_CacheTransform;

    public GameObject GetPrefab(string name, PrefabSubFolderName folder)
    {
        return Resources.Load<GameObject>("Prefabs/" + folder + "/" + name);
    }

    /// <summary>
    /// 回收节点: a hidden root for what waits to be used again
    /// </summary>
    public Transform CacheTransform
    {
        get
        {
            if (m_CacheTransform == null)
            {
                var go = new GameObject("Cache");
                go.SetActive(false);
                m_CacheTransform = go.transform;
            }
            return m_CacheTransform;
        }
    }
}
