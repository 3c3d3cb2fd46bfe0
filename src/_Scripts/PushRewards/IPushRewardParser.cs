/*
 * Pooled push reward contract raising PushRewardModelEventType events. WriteRewards takes a factor
 * that defaults to 1.0.
 */
using Player;
public interface IPushRewardParser : IEventListener<PushRewardModelEventType>, IPoolInstance
{
    void Init(PushRewardVo vo);
    void WriteRewards (float factor = 1.0f);

    void Skip ();

    int Id { get; }

    bool IsValid { get; }
    PushRewardConfigLO Lo { get; }

    void ClickHandler ();
}
