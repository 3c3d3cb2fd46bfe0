/// <summary>
/// Ad stage keys. Null is zero and therefore the default.
/// </summary>
public enum AdStageType {

    Null,
    RefreshResident,
    ExploreReward,
    CaveReward,
    Rename,
    Dismantle,
    RandomBuff,
    DailySupplyReward,
    VisitorAmountBuff,
    VisitorSpeedBuff,
    ResidentSpeedBuff,
    ReLoginReward

}
