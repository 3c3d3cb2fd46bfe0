/// <summary>
/// Three read-only lock flags, for the camera, scene clicks and UI clicks.
/// </summary>
public interface ICameraLockHandler
{
    bool IsLockCamera { get; }
    bool IsLockSceneClick { get; }
    bool IsLockUiClick { get; }
}
