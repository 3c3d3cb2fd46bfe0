/// <summary>
/// Pooled reward pop element played by string id with an offset, an integer value and a crit flag.
/// </summary>
public interface IRewardPopElm : IPoolInstance, IEventListener<RewardPopEventType>
{
    void Play (string id, UnityEngine.Vector3 offset, int value, bool isCrit);
    void Stop ();

    string Id { get; }
}
