/// <summary>
/// Panel modes for user files; Save is the only member.
/// </summary>
public enum UserFilePanelType
{
    Save
}
