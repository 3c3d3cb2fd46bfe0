/// <summary>
/// 任务数据
/// </summary>
public class TaskVoData
{
    public int Id;
    public TaskConfigLO Lo;
    public int Progress;
}
