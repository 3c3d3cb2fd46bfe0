/// <summary>
/// 任务数据
/// </summary>
public class TaskVoData
{
    public TaskConfigLO Lo;
}
