/*
 * Shows LogMgr's lines, joined by newlines, in LogText. The lines are read when the panel opens,
 * so lines logged later show only after reopening.
 */
using UnityEngine.UI;

/// <summary>
/// 日志控制台: the lines of LogMgr
/// </summary>
public class LogConsolePanel : WindowPanel
{
    private Text m_LogText;

    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        m_LogText = opLogicBase.GetComponent<Text>("LogText");
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        m_LogText.text = string.Join("\n", Singleton<LogMgr>.Instance.Lines);
    }
}
