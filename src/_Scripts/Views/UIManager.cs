/*
 * Keeps one instance of each panel type and builds its view from a prefab under the chosen layer
 * the first time it opens. Open moves the panel to the front of its layer and the end of the open
 * list. Close takes it off that list and, when asked to destroy, disposes it and forgets it, so
 * the next Open builds it anew. The game stays paused while any open panel pauses time. Init must
 * run before Open or GetLayer, since both read the root.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理: makes each panel once under its layer of the UI root; a closed panel keeps its state for the next open.
/// While a panel that pauses time is open, the game is paused.
/// </summary>
public class UIManager
{
    private const string PrefabPath = "Prefabs/UI/";
    /// <summary>
    /// One instance per panel type, kept across Close unless Close destroys it.
    /// </summary>
    private readonly Dictionary<Type, IPanel> m_Panels = new Dictionary<Type, IPanel>();
    /// <summary>
    /// Open panels in opening order, each once; IsPauseTime and CloseAll read it.
    /// </summary>
    private readonly List<IPanel> m_OpenPanels = new List<IPanel>();
    private GameObject m_Root;

    /// <summary>
    /// UI根节点, one child per layer, the higher layers last
    /// </summary>
    public void Init()
    {
        m_Root = new GameObject("UIRoot");
        foreach (LayerType layer in Enum.GetValues(typeof(LayerType)))
        {
            // Skips a layer name that already has a child, so each name gets one child.
            if (GetLayer(layer) == null)
            {
                new GameObject(layer.ToString()).transform.SetParent(m_Root.transform);
            }
        }
    }

    public Transform GetLayer(LayerType layerType)
    {
        return m_Root.transform.Find(layerType.ToString());
    }

    public IPanel Open(Type type, LayerType layerType, params object[] args)
    {
        IPanel panel;
        if (!m_Panels.TryGetValue(type, out panel))
        {
            panel = (IPanel)Activator.CreateInstance(type);
            m_Panels[type] = panel;
        }
        // An instance can outlive its view, so the prefab is loaded, named and parented only while
        // IsInit is false.
        if (!panel.IsInit)
        {
            panel.DisplayObject = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(PrefabPath + panel.GetPrefabName()));
            panel.DisplayObject.name = panel.GetPrefabName();
            panel.DisplayObject.transform.SetParent(GetLayer(layerType));
            panel.Init(type);
            panel.IsInit = true;
        }
        // Drawn last within its layer, so a reopened panel shows on top.
        panel.DisplayObject.transform.SetAsLastSibling();
        panel.LayerSort = (int)layerType;
        // Remove then Add keeps a single entry and moves a reopened panel to the end.
        m_OpenPanels.Remove(panel);
        m_OpenPanels.Add(panel);
        // An empty args array reaches the panel as null.
        panel.Open(args != null && args.Length > 0 ? args : null);
        if (panel.IsPauseTime)
        {
            Singleton<UpdateManager>.Instance.Pause();
        }
        return panel;
    }

    public void Close(Type type, bool isDestroy = false)
    {
        IPanel panel;
        // A type never opened, or already closed, returns here without touching the pause.
        if (!m_Panels.TryGetValue(type, out panel) || !m_OpenPanels.Remove(panel))
        {
            return;
        }
        panel.Close(isDestroy);
        if (isDestroy)
        {
            panel.Dispose();
            m_Panels.Remove(type);
        }
        // With two pausing panels open, closing one keeps the pause; only the last resumes.
        if (panel.IsPauseTime && !IsPauseTime())
        {
            Singleton<UpdateManager>.Instance.Resume();
        }
    }

    public void CloseAll()
    {
        // Loops over a copy because Close removes from the list; the runtime type equals the key,
        // since Open created it from that type.
        foreach (var panel in m_OpenPanels.ToArray())
        {
            Close(panel.GetType());
        }
    }

    public bool IsOpen(Type type)
    {
        IPanel panel;
        return m_Panels.TryGetValue(type, out panel) && m_OpenPanels.Contains(panel);
    }

    public bool IsPauseTime()
    {
        return m_OpenPanels.Exists(panel => panel.IsPauseTime);
    }
}
