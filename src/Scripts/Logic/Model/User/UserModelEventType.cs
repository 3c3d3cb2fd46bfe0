/// <summary>
/// User model events for music, sound and pay-info changes.
/// </summary>
public enum UserModelEventType
{
    MusicEnabledUpdate,
    SoundEnabledUpdate,
    PayInfoUpdate
}
