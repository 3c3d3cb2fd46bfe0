/// <summary>
/// UI layer sort values spaced in steps of 1000, plus log severity levels numbered from zero.
/// </summary>
public enum LayerType {
    FullScreen = 0,
    Menu = 1000,
    StatePanel = 2000,
    PopPanel = 3000,
    Guide = 4000,
    Loading = 5000,
    Tooltip = 6000,
    /// <summary>
    /// PopTips shares 6000 with Tooltip, so the two compare equal and Enum.ToString cannot tell
    /// them apart.
    /// </summary>
    PopTips = 6000,
    Post = 7000
}
public enum LogSeverity {
    Log,
    LogDebug,
    LogInfo,
    LogWarning,
    LogAssert,
    LogError,
    LogException
}
