/*
 * Adds closing to Panel. Init looks up BackgroundArea and CloseBtn under the display object. While
 * the panel is open, a click on either plays the Close_Page sound and asks UIManager to close this
 * panel's type without destroying it. IsPauseTime reports true.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 弹窗面板: a window that closes on its background (BackgroundArea) and its CloseBtn, and pauses the game while open
/// </summary>
public class WindowPanel : Panel
{
    private GameObject m_CloseBg;
    private GameObject m_CloseBtn;

    public override void Init(Type uiType)
    {
        base.Init(uiType);
        m_CloseBg = opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn = opLogicBase.GetGameObject("CloseBtn");
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_CloseBg, "Close_Page").onClick = CloseClickHandler;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = CloseClickHandler;
    }

    protected override void RemoveEvent()
    {
        // Get returns the listener added in AddEvent, so this clears its handler.
        UIEventListener.Get(m_CloseBg, "Close_Page").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = null;
        base.RemoveEvent();
    }

    protected void CloseClickHandler(PointerEventData pData)
    {
        Singleton<UIManager>.Instance.Close(GetType(), false);
    }

    public override bool IsPauseTime
    {
        get { return true; }
    }
}
