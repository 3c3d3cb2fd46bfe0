/*
 * Sets a layer on an object and, by recursion through its transform, on every descendant.
 */
using UnityEngine;

/// <summary>
/// 节点工具
/// </summary>
public static class GameObjectUtils
{
    public static void SetAllChildLayer(GameObject go, int layer)
    {
        go.layer = layer;
        for (int i = 0; i < go.transform.childCount; i++)
        {
            SetAllChildLayer(go.transform.GetChild(i).gameObject, layer);
        }
    }
}
