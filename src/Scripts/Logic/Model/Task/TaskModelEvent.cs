/// <summary>
/// Task model events; Update is the only one.
/// </summary>
public enum TaskModelEvent
{
    Update
}
