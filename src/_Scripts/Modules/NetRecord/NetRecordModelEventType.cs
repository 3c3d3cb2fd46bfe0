/// <summary>
/// Net record event kinds. Update is the only member.
/// </summary>
public enum NetRecordModelEventType
{
    Update
}
