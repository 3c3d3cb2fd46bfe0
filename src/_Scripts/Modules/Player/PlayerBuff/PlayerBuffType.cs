/// <summary>
/// Player buff event kinds and buff kinds grouped by player, resident and visitor targets. Finished
/// and PlayerGold are zero.
/// </summary>
public enum PlayerBuffModelEventType
{
    Finished,
    Add,
    Remove,
    TimeUpdate
}

public enum PlayerBuffType
{
    PlayerGold,
    PlayerResearch,
    PlayerGem,
    ResidentGold,
    ResidentExp,
    ResidentAtk,
    ResidentDef,
    ResidentMoveSpeed,
    ResidentWorkSpeed,
    ResidentShoppingSpeed,
    VisitorMoveSpeed,
    VisitorShoppingSpeed,
    VisitorAmount
}
