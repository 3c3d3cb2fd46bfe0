/*
 * Counts each analytics event type in memory and logs every record through LogMgr.
 */
using System.Collections.Generic;

/// <summary>
/// 打点统计: counts the analytics events and logs them
/// </summary>
public class NetRecordModel : Model<NetRecordModel, NetRecordModelEventType>
{
    private readonly Dictionary<AnalyzeEventType, int> m_Counts = new Dictionary<AnalyzeEventType, int>();

    private int GetCount(AnalyzeEventType type)
    {
        int count;
        // An event never recorded counts 0, so the first RecordEvent stores 1.
        return m_Counts.TryGetValue(type, out count) ? count : 0;
    }

    public void RecordEvent(AnalyzeEventType type)
    {
        m_Counts[type] = GetCount(type) + 1;
        Singleton<LogMgr>.Instance.Log("RecordEvent", type);
    }
}
