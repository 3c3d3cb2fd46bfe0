/*
 * Tracks progress per task id in a dictionary saved to the user file, with targets from
 * TaskConfigLO. An id with no entry counts as zero progress. AddProgress adds to it, records a
 * completion event once the target is reached, and dispatches Update on every call.
 */
using System.Collections.Generic;

/// <summary>
/// 任务: the tasks of TaskConfigLO, in id order, and their progress
/// </summary>
public class TaskModel : Model<TaskModel, TaskModelEvent>
{
    private Dictionary<int, int> m_Progress = new Dictionary<int, int>();

    public override void InitModelCacheData()
    {
        m_Progress = Singleton<UserCacheManager>.Instance.GetData<Dictionary<int, int>>(ModelName);
    }

    public override void SaveCacheData()
    {
        Singleton<UserCacheManager>.Instance.SetData(ModelName, m_Progress);
    }

    /// <summary>
    /// 进行中的任务: the first not yet done, or null
    /// </summary>
    public TaskVoData GetAnyProgressTask()
    {
        // Returns the first row, in the dictionary's enumeration order, whose progress is below
        // its Target.
        foreach (var item in TaskConfigLO.Dictionary)
        {
            int progress = GetProgress(item.Key);
            if (progress < item.Value.Target)
            {
                return new TaskVoData { Lo = item.Value };
            }
        }
        return null;
    }

    public void AddProgress(int id, int value)
    {
        m_Progress[id] = GetProgress(id) + value;
        // Example: progress 3 plus value 2 with Target 5 gives 5, which records TaskComplete. The
        // id must exist in the config or this lookup throws after the progress was already stored.
        if (m_Progress[id] >= TaskConfigLO.Dictionary[id].Target)
        {
            NetRecordModel.Instance.RecordEvent(AnalyzeEventType.TaskComplete);
        }
        DispatchEvent(TaskModelEvent.Update);
    }

    private int GetProgress(int id)
    {
        int progress;
        return m_Progress.TryGetValue(id, out progress) ? progress : 0;
    }
}
