/// <summary>
/// An event enum for the wild enemy model with no members.
/// </summary>
public enum WildEnemyModelEvent
{
}
