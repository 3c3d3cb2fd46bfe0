using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 日志控制台: the lines of LogMgr
/// </summary>
public class LogConsolePanel : Panel
{
    private GameObject m_CloseBtn;
    private Text m_LogText;

    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        m_CloseBtn = opLogicBase.GetGameObject("CloseBtn");
        m_LogText = opLogicBase.GetComponent<Text>("LogText");
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        m_LogText.text = string.Join("\n", Singleton<LogMgr>.Instance.Lines);
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = CloseClickHandler;
    }

    protected override void RemoveEvent()
    {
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
