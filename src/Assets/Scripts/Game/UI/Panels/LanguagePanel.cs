/*
 * Lists the language table as buttons in a scroll view built from the ScrollView rect and the
 * ElmBtn template. Each button sets LaMgr.LanguageType to its row's language and closes this
 * panel. If SettingPanel is open, the button then opens it again.
 */
using System;
using UnityEngine.UI;

/// <summary>
/// 语言选择: one button per LanguageSettingLO; choosing one sets the game's language
/// </summary>
public class LanguagePanel : WindowPanel
{
    private ScrollView<DebugItemSubPanel> m_ScrollView;

    public override void Init(Type uiType)
    {
        base.Init(uiType);
        m_ScrollView = new ScrollView<DebugItemSubPanel>();
        m_ScrollView.Init(opLogicBase.GetComponent<ScrollRect>("ScrollView"), opLogicBase.GetGameObject("ElmBtn"));
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        // Cleared first, so reopening the panel does not add the rows twice.
        m_ScrollView.Clear();
        foreach (var lo in Language.LanguageSettingLO.Dictionary.Values)
        {
            // Held in a local, so each button's action keeps its own row's language.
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
}
