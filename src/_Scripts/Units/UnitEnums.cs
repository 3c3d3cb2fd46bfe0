/// <summary>
/// Four enums with no named members, so each holds only numeric values.
/// </summary>
public enum ActionType
{
}

public enum ActionStateType
{
}

public enum RangeType
{
}

public enum UnitType
{
}
