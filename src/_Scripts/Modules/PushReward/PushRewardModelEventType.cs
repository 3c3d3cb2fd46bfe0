/// <summary>
/// Push reward event kinds: Update is zero and DrawDailySupply is one.
/// </summary>
public enum PushRewardModelEventType
{
    Update,
    DrawDailySupply
}
