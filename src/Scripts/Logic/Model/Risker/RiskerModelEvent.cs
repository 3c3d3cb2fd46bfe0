/// <summary>
/// An event enum for the risker model with no members.
/// </summary>
public enum RiskerModelEvent
{
}
