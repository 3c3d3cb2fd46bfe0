using System.Collections.Generic;

/// <summary>
/// 任务配置: done when the progress reaches Target
/// </summary>
public class TaskConfigLO
{
    public static Dictionary<int, TaskConfigLO> Dictionary = new Dictionary<int, TaskConfigLO>();

    public string Name;
    public string Desc;
    public int Target;
}
