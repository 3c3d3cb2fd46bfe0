/*
 * Shows a unit's health as a pooled bar object. Init creates the "ActorHpBar" prefab only the
 * first time, then places it under the given parent at the given offset and leaves it hidden.
 * UpdateHpInfo scales the "Hp" child along x to the health ratio, and the HpBarType mode decides
 * whether the bar is shown. In Normal mode a health change starts a countdown and registers with
 * UpdateManager, and OnLateUpdate counts it down until the bar hides and unregisters. Recover
 * resets this state and moves the root under the resource cache so a later Init can reuse it.
 */
using System;
using UnityEngine;

/// <summary>
/// 血条条形UI, 使用对象池, 用完记得<see cref="IPoolInstance.Recover"/>
/// </summary>
public class HpParserRect : IPoolInstance, ILateUpdate
{
    private IUnit m_Unit;
    private GameObject m_Root;
    private GameObject m_HpBar;  // 血量单元
    private HpBarType m_Type;
    /// <summary>
    /// Seconds left before a Normal-mode bar hides; zero or less means hidden.
    /// </summary>
    private float m_Timeout;
    private int m_Layer = 10;
    private bool m_Visible = true;
    private float m_Scale = 1f;
    private Color m_Color;
    /// <summary>
    /// Seconds a Normal-mode bar stays visible after a health change.
    /// </summary>
    private const int DelayTime = 2;

    #region Unity Function

    public virtual void Init(IUnit unit, HpBarType type, Transform parent, Vector3 offset, Color color)
    {
        m_Unit = unit;
        m_Type = type;
        m_Color = color;
        m_Visible = true;

        if (m_Root == null)
        {
            var obj = Singleton<GameResMgr>.Instance.GetPrefab("ActorHpBar", PrefabSubFolderName.Actors);
            m_Root = UnityEngine.Object.Instantiate(obj);
        }

        if (m_Root != null)
        {
            if (m_HpBar == null)
            {
                m_HpBar = m_Root.transform.Find("Hp").gameObject;
            }

            m_Root.transform.SetParent(parent);
            m_Root.transform.localPosition = offset;
            m_Root.transform.localEulerAngles = Vector3.zero;
            m_Root.SetActive(false);
        }

        // isInit is true here, so a Normal bar does not start its countdown and stays hidden until
        // the first real health change.
        UpdateHpInfo(m_Unit, true);
    }

    public void OnLateUpdate(float deltaTime)
    {
        // Only registered while a Normal countdown runs; once the timer reaches zero,
        // UpdateTimeHandler unregisters and hides the bar.
        m_Timeout -= deltaTime;
        if (m_Timeout > 0f)
        {
            return;
        }
        UpdateTimeHandler();
    }

    //k: 血条更改
    public void UpdateHpInfo(IUnit unit, bool isInit)
    {
        // Casting to float first avoids integer division; for example, Hp 30 and HpMax 120 give
        // 0.25, so the bar is a quarter width.
        var rate = (float)unit.ProVo.Hp / unit.ProVo.HpMax;

        if (m_HpBar != null)
        {
            m_HpBar.transform.localScale = new Vector3(rate, 1f, 1f);
        }

        UpdateVisible();

        // 默认方式
        if (Type == HpBarType.Normal && isInit == false)
        {
            // Each update restarts the full window, so repeated hits keep the bar shown for 2
            // seconds after the last one.
            m_Timeout = DelayTime;
            UpdateTimeHandler();
            m_Root.SetActive(true);
        }
    }

    public HpBarType Type
    {
        get { return m_Type; }
        // For UnFlush the setter calls UpdateHpInfo with isInit false, but that does not start a
        // countdown because the mode is no longer Normal.
        set
        {
            m_Type = value;
            switch (m_Type)
            {
                case HpBarType.AlwaysShow:
                    Visible = true;
                    break;
                case HpBarType.AlwaysHide:
                    Visible = false;
                    break;
                case HpBarType.Normal:
                    UpdateTimeHandler();
                    break;
                case HpBarType.UnFlush:
                    UpdateHpInfo(m_Unit, false);
                    break;
            }
        }
    }

    public virtual int Layer
    {
        get { return m_Layer; }
        set
        {
            m_Layer = value;
            if (m_Root != null)
            {
                GameObjectUtils.SetAllChildLayer(m_Root, m_Layer);
            }
        }
    }

    #endregion Unity Function

    #region Unity Function

    private void UpdateTimeHandler()
    {
        if (Type == HpBarType.Normal)
        {
            if (m_Timeout > 0)
            {
                Singleton<UpdateManager>.Instance.AddHandler(this);
                Visible = true;
            }
            else
            {
                Singleton<UpdateManager>.Instance.RemoveHandler(this);
                Visible = false;
            }
        }
    }

    public bool Visible
    {
        get { return m_Visible; }
        set
        {
            m_Visible = value;
            UpdateVisible();
        }
    }

    private void UpdateVisible()
    {
        // m_Root is used without a null check, so Init must have created the root before this
        // runs.
        switch (Type)
        {
            case HpBarType.AlwaysShow:
                m_Root.SetActive(m_Visible);
                break;

            case HpBarType.AlwaysHide:
                m_Root.SetActive(false);
                break;

            case HpBarType.Normal:
                m_Root.SetActive(m_Visible && m_Timeout > 0);
                break;

            case HpBarType.UnFlush:
                // Shown only when the unit is hurt; for example, Hp 120 of 120 gives a ratio of 1,
                // so the bar hides.
                if ((float)m_Unit.ProVo.Hp / m_Unit.ProVo.HpMax < 1 && m_Visible)
                {
                    m_Root.SetActive(true);
                }
                else
                {
                    m_Root.SetActive(false);
                }
                break;
            default:
                break;
        }
    }

    public float Scale
    {
        get { return m_Scale; }
        set
        {
            m_Scale = value;
            if (m_Root != null)
            {
                m_Root.transform.localScale = new Vector3(m_Scale, m_Scale, m_Scale);
            }
        }
    }

    public virtual void Impl()
    {
    }

    public virtual void Recover()
    {
        // Unregisters first so a pooled instance gets no more OnLateUpdate calls while it sits in
        // the cache.
        Singleton<UpdateManager>.Instance.RemoveHandler(this);
        Scale = 1f;

        if (m_Root != null)
        {
            m_Root.SetActive(false);
            // Resets the bar to full width so a reused instance does not briefly show the previous
            // unit's health.
            m_HpBar.transform.localScale = Vector3.one;
            m_Root.transform.SetParent(Singleton<GameResMgr>.Instance.CacheTransform);
        }

        m_Visible = true;
        m_Timeout = 0;
    }

    #endregion Unity Function
}
