using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 滚动列表: each element is a copy of the hidden template, named template name + index, run by a T
/// </summary>
public class ScrollView<T> where T : SubPanel, new()
{
    private readonly List<T> m_Items = new List<T>();
    private GameObject m_Template;
    private Transform m_Content;
    private int m_MaxCount;

    /// <summary>
    /// content: where the elements go (null: the scroll rect's content); maxCount: at most so many (-1: no limit)
    /// </summary>
    public void Init(ScrollRect scrollRect, GameObject template, Transform content = null, int maxCount = -1)
    {
        m_Template = template;
        m_Content = content != null ? content : scrollRect.content;
        m_MaxCount = maxCount;
        template.SetActive(false);
    }

    public T AddElm(params object[] args)
    {
        if (m_MaxCount >= 0 && m_Items.Count >= m_MaxCount)
        {
            return null;
        }
        GameObject go = Object.Instantiate(m_Template);
        go.name = m_Template.name + m_Items.Count;
        go.transform.SetParent(m_Content);
        go.SetActive(true);
        T item = new T();
        item.SetDisplayObject(go);
        item.Open(args);
        item.ScrollIndex = m_Items.Count;
        m_Items.Add(item);
        return item;
    }

    public void Clear()
    {
        foreach (var item in m_Items)
        {
            item.Dispose();
        }
        m_Items.Clear();
    }
}
