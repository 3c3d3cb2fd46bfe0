/// <summary>
/// Resident row properties from Null to State, and three sorting states.
/// </summary>
public enum TitlePropertyType
{
    Null,
    Id,
    Level,
    BattleAbility,
    ExploreAbility,
    WorkAbility,
    ResearchAbility,
    Gold,
    State
}

public enum TitleSortingType
{
    Normal,
    Upper,
    Lower
}
