/// <summary>
/// Declares a class with no members: no fields, methods or constructors.
/// </summary>
public class BehaviourVo
{
}
