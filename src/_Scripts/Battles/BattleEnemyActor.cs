/// <summary>
/// Declares a class that has no fields, methods or constructors.
/// </summary>
public class BattleEnemyActor
{
}
