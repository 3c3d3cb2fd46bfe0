/*
 * Per-frame hook contracts for update, late update, fixed update and gizmo drawing, each extending
 * IMonoHandler, plus a pause flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public interface IDrawGizmos : IMonoHandler
{
    void OnDrawGizmos();
}
public interface IFixedUpdate : IMonoHandler {
    void OnFixedUpdate(float deltaTime);
}
/// <summary>
/// This has the same OnFixedUpdate signature as IFixedUpdate. A class implementing both shares one
/// method unless it uses explicit implementation.
/// </summary>
public interface IForceFixedUpdate : IMonoHandler {
    void OnFixedUpdate (float deltaTime);
}
public interface IForceLateUpdate : IMonoHandler {
    void OnLateUpdate (float deltaTime);
}
public interface IForceUpdate : IMonoHandler {
    void OnUpdate (float deltaTime);
}
public interface ILateUpdate : IMonoHandler {
    void OnLateUpdate (float deltaTime);
}
public interface IUpdate : IMonoHandler {
    void OnUpdate (float deltaTime);
}
/// <summary>
/// Unlike the hooks above, this does not extend IMonoHandler.
/// </summary>
public interface IUpdatePauseHandler {
    bool IsPauseUpdate {
        get;
    }
}
