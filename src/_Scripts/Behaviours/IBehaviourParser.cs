/// <summary>
/// Behaviour contract: it is set up with an actor and a BehaviourVo, checked, executed, and then
/// stopped or broken off.
/// </summary>
public interface IBehaviourParser : IEventListener<BehaviourEventType>
{
    void Init (IActor actor, BehaviourVo vo);
    bool IsValid ();
    void Execute ();
    void Stop ();
    void BreakOff ();
    BehaviourVo Vo { get; }
    string Desc { get; }
    bool Breakable { get; set; }
}
