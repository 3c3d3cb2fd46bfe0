/// <summary>
/// An enum and a class, both declared with no members.
/// </summary>
public enum RewardPopEventType
{
}

public class RewardPopArgs
{
}
