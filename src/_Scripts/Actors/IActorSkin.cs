/// <summary>
/// Pooled character skin that carries another actor by id and plays actions. One overload also
/// takes a trigger callback that receives an object array.
/// </summary>
public interface IActorSkin : ISkin, IPoolInstance
{
    void CarryActor (long id);
    void StopCarryActor (bool isResetTarget = true);
    bool IsCarryingActor ();
    void PlayAction (ActionType action);
    void PlayAction (ActionType action, System.Action<object[]> triggerHandler, params object[] args);

    ActionType Action { get; }
    ActionStateType ActionState { get; set; }
    void ClearActionHandler ();
}
