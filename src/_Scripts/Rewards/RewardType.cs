/// <summary>
/// Reward kinds, and two kinds of target a reward can name.
/// </summary>
public enum RewardType
{
    Gold,
    Research,
    ActorGold,
    ActorExp
}

public enum RewardTargetType
{
    Wallet,
    Actor
}
