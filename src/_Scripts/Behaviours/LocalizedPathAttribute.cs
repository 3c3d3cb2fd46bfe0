/// <summary>
/// An attribute taking a path string; its constructor body is empty.
/// </summary>
public class LocalizedPathAttribute : System.Attribute
{
    public LocalizedPathAttribute(string path)
    {
    }
}
