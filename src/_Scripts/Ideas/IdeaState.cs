/// <summary>
/// Idea state keys. Null is zero and therefore the default.
/// </summary>
public enum IdeaStateType
{
    Null,
    Idle,
    FallDown,
    Reset,
    BattleActor,
    BattleEnemy,
    BattleBox,
    WildEnemy,
    Visitor,
    VisitorBus,
    CaveSpawnEnemy
}
