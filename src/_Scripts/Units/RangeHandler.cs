/// <summary>
/// A class declared with no fields or methods.
/// </summary>
public class RangeHandler
{
}
