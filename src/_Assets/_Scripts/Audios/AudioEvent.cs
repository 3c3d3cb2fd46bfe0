/// <summary>
/// Audio event kinds. The only member, Complete, has value zero and is the default.
/// </summary>
public enum AudioEventType
{
    Complete
}
