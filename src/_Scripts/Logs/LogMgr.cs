using System.Collections.Generic;

/// <summary>
/// 日志: keeps the lines for the log console
/// </summary>
public class LogMgr
{
    private readonly List<string> m_Lines = new List<string>();

    public List<string> Lines
    {
        get { return m_Lines; }
    }

    public void Log(params object[] args)
    {
        m_Lines.Add(string.Join(" ", args));
    }

    public void LogWarning(params object[] args)
    {
        m_Lines.Add("[Warning] " + string.Join(" ", args));
    }
}
