/// <summary>
/// Keys for actor values and notifications, mixing stored stats, counters, flags and event names in
/// one enum. IActorProParser reads an integer for a key from an actor.
/// </summary>
public enum ActorProType
{
    /// <summary>
    /// Null is zero, so default(ActorProType) reads as Null. IActor.GetBuffDesc uses it as its
    /// default argument.
    /// </summary>
    Null = 0,

    IsInValidRoad = 1,
    StateType = 2,
    BattleIndex = 3,

    /// <summary>
    /// Implicit numbering resumes after the explicit BattleIndex = 3, so Name is 4 and Level is 5.
    /// Inserting a member anywhere above shifts every later value wherever these are kept as
    /// numbers.
    /// </summary>
    Name,
    Level,
    Exp,
    Gold,

    Home,

    Energy,
    Health,
    Satiation,
    Recreation,
    Happiness,

    IdleTime,
    FallDown,

    HpMax,
    Hp,
    Atk,
    Def,
    ViewRange,
    AtkRange,

    MoveSpeed,
    ShoppingSpeed,
    WorkSpeed,
    ResearchSpeed,
    AtkSpeed,

    Equips,
    Natures,

    HpRate,

    IsSleepTime,

    IsUpgradeWeapon,
    IsUpgradeHat,
    IsUpgradeCoat,
    IsUpgradeGlove,
    IsUpgradeShoe,
    IsUpgradeNecklace,
    IsUpgradeRing,
    PackageAmount,

    BuffUpdate,
    UpdateBaseProEvent,
    UpdateBattleProEvent,
    UpdateEquipEvent,
    UpdateLogEvent,
    UpdateBehavior,

    AttackRangeEnemyAmount,
    ViewRangeEnemyAmount,

    BattleEventAmount,

    ProduceJobAmount,
    AidJobAmount,

    AtHome,
    VisitorBusToHotel,
    VisitorBusLeaveHotel,
    VisitorBusLeaveTown,
    VisitorArriveHotel,
    VisitorShoppingEnough,
    VisitorShoppingValid,
    VisitorShoppingComplete,
    VisitorReadyToLeave,
    VisitorWaitBus,

    ViewRangeDefenseBuildAmount,
    ViewRangeCommonBuildAmount,
    ViewRangeCenterBuildAmount,
    ViewRangeResidentAmount,

    AttackRangeDefenseBuildAmount,
    AttackRangeCommonBuildAmount,
    AttackRangeCenterBuildAmount,
    AttackRangeResidentAmount,

    HasCenterBuild,

    CaveSpawnInBornPosition
}

/// <summary>
/// Maps one actor to an integer. The interface sets no unit or range for the result.
/// </summary>
public interface IActorProParser
{
    int GetValue(IActor actor);
}
