/*
 * Runs a piece of view on an object given after construction. SetDisplayObject stores the object,
 * builds the name finder and only then calls Init, so Init overrides can find children. Open adds
 * events and then shows; Hide removes events and then hides; Dispose hides first and then destroys
 * the object.
 */
using UnityEngine;

/// <summary>
/// 子面板基类: a part of a panel's view, or a row of a ScrollView
/// </summary>
public class SubPanel : ISubPanel
{
    protected OpLogicBase opLogicBase;
    protected int m_ScrollIndex;

    public GameObject DisplayObject { get; private set; }

    public virtual GameObject ClickRespondObject
    {
        get { return DisplayObject; }
    }

    public void SetDisplayObject(GameObject displayObj)
    {
        DisplayObject = displayObj;
        opLogicBase = new OpLogicBase(displayObj);
        Init();
    }

    protected virtual void Init()
    {
    }

    public virtual void Refresh()
    {
    }

    public virtual void Open(params object[] arg)
    {
        AddEvent();
        Show();
    }

    /// <summary>
    /// Show does not add events; after Hide, only Open brings them back.
    /// </summary>
    public virtual void Show()
    {
        DisplayObject.SetActive(true);
    }

    public virtual void Hide()
    {
        RemoveEvent();
        DisplayObject.SetActive(false);
    }

    public virtual int ScrollIndex
    {
        get { return m_ScrollIndex; }
        set { m_ScrollIndex = value; }
    }

    public virtual void Dispose()
    {
        Hide();
        Object.Destroy(DisplayObject);
    }

    protected virtual void AddEvent()
    {
    }

    protected virtual void RemoveEvent()
    {
    }
}
