/// <summary>
/// Buff parser contract: it is set up from a buff config, bound to a target actor and cleared
/// afterwards.
/// </summary>
public interface IBuffEventParser : IEventListener<BuffUpdateType>
{
    void Init (Actor.BuffConfigLO lo);
    IActor Target { get; set; }
    Actor.BuffConfigLO Lo { get; }
    int BuffId { get; }
    string BuffTag { get; }
    void Clear ();
}
