/// <summary>
/// Input mode contract with start and exit hooks, a per-frame update and mouse button callbacks.
/// Only OnMouseLeftKeepDown returns a bool.
/// </summary>
public interface IInputHandler
{
    void StartHandler();
    void ExitHandler();
    void OnUpdate(float deltaTime);
    void OnMouseLeftUp();
    void OnMouseLeftUpAnyWhere();
    void OnMouseLeftDown();
    bool OnMouseLeftKeepDown();
    void OnMouseRightUp();
    void OnMouseRightUpAnyWhere();
    void OnMouseRightDown();
    void OnMouseRightKeepDown();
}
