/// <summary>
/// An attribute class with no members, so it carries no data.
/// </summary>
public class LocalizedDescriptionAttribute : System.Attribute
{
}
