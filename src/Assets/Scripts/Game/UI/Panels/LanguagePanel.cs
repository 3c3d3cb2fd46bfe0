using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 语言选择: one button per LanguageSettingLO; choosing one sets the game's language
/// </summary>
public class LanguagePanel : Panel
{
    private GameObject m_CloseBg;
    private GameObject m_CloseBtn;
    private ScrollView<DebugItemSubPanel> m_ScrollView;

    public override void Init(Type uiType)
    {
        base.Init(uiType);
        m_CloseBg = opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn = opLogicBase.GetGameObject("CloseBtn");
        m_ScrollView = new ScrollView<DebugItemSubPanel>();
        m_ScrollView.Init(opLogicBase.GetComponent<ScrollRect>("ScrollView"), opLogicBase.GetGameObject("ElmBtn"));
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        m_ScrollView.Clear();
        foreach (var lo in Language.LanguageSettingLO.Dictionary.Values)
        {
            LanguageType type = lo.LanguageType;
            m_ScrollView.AddElm(lo.Name, new Action(() => SelectLanguage(type)));
        }
    }

    private void SelectLanguage(LanguageType type)
    {
        LaMgr.LanguageType = type;
        CloseClickHandler(null);
        if (Singleton<UIManager>.Instance.IsOpen(typeof(SettingPanel)))
        {
            Singleton<UIManager>.Instance.Open(typeof(SettingPanel), LayerType.PopPanel);
        }
    }

    public override void Close(bool isDestroy)
    {
        base.Close(isDestroy);
        m_ScrollView.Clear();
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_CloseBg, "Close_Page").onClick = CloseClickHandler;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = CloseClickHandler;
    }

    protected override void RemoveEvent()
    {
        UIEventListener.Get(m_CloseBg, "Close_Page").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = null;
        base.RemoveEvent();
    }

    private void CloseClickHandler(PointerEventData pData)
    {
        Singleton<UIManager>.Instance.Close(GetType(), false);
    }

    public override bool IsPauseTime
    {
        get { return true; }
    }
}
