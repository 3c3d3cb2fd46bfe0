/// <summary>
/// Build drag modes. Camera is zero and therefore the default.
/// </summary>
public enum InputBuildDragMode {
    Camera,
    Mouse
}
