/*
 * A panel runs Init, then Open and Close, then Dispose. Init builds a name finder over
 * DisplayObject, so the display object must be set before Init. Open shows the panel, adds its
 * events and plays the open animation. Close removes the events and plays the close animation,
 * whose done handler hides the panel.
 */
using System;
using UnityEngine;

/// <summary>
/// 面板基类: a view made once by UIManager; Open shows it and adds its events, Close removes them and hides it
/// </summary>
public class Panel : IPanel
{
    protected OpLogicBase opLogicBase;

    public GameObject DisplayObject { get; set; }
    public bool IsInit { get; set; }
    public int LayerSort { get; set; }
    public bool IsPlayingUiAnimation { get; set; }

    /// <summary>
    /// 没有界面动画: opening and closing take no time
    /// </summary>
    public void BindAnimation(IUIAnimation animation)
    {
    }

    public virtual void Init(Type uiType)
    {
        opLogicBase = new OpLogicBase(DisplayObject);
    }

    public virtual void ResetLayout()
    {
    }

    public virtual void Open(object[] args = null)
    {
        Show();
        AddEvent();
        PlayOpenAnimation();
    }

    public virtual void Close(bool isDestroy)
    {
        // Events are removed first, so clicks are no longer handled while the close animation
        // plays.
        RemoveEvent();
        PlayCloseAnimation(isDestroy);
    }

    public virtual void Show()
    {
        DisplayObject.SetActive(true);
    }

    public virtual void Hide()
    {
        DisplayObject.SetActive(false);
    }

    public GameObject GetElm(string name)
    {
        return opLogicBase.GetGameObject(name);
    }

    public virtual void PlayCloseAnimation(bool isDestroy)
    {
        // With no animation, the done handler runs at once and hides the panel; an override that
        // skips it leaves the panel shown.
        CloseAnimationDoneHandler();
    }

    public virtual void PlayOpenAnimation()
    {
    }

    public virtual void StopPanelAnimation(bool isDestroy)
    {
    }

    public virtual string GetPrefabName()
    {
        return GetType().Name;
    }

    public virtual bool IsLockCamera
    {
        get { return false; }
    }

    public virtual bool IsPauseTime
    {
        get { return false; }
    }

    public virtual void Dispose()
    {
        UnityEngine.Object.Destroy(DisplayObject);
        DisplayObject = null;
        IsInit = false;
    }

    public int CompareTo(IPanel other)
    {
        // Orders panels by LayerSort, lower first; for example, 1 sorts before 5.
        return LayerSort.CompareTo(other.LayerSort);
    }

    protected virtual void AddEvent()
    {
    }

    protected virtual void RemoveEvent()
    {
    }

    protected virtual void CloseAnimationDoneHandler()
    {
        Hide();
    }
}
