/// <summary>
/// Declares an enum that has no members at all.
/// </summary>
public enum SkinType
{
}
