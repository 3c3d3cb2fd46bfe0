/// <summary>
/// Base model event kinds. Update is the only member.
/// </summary>
public enum BaseModelEvent
{
    Update
}
