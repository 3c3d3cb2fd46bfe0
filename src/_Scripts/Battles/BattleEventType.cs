/// <summary>
/// Battle event, result and type keys. BattleResultType defaults to Null, which is zero.
/// </summary>
public enum BattleEventType {
    LogUpdate,
    ProgressUpdate,
    Start,
    Finished
}

public enum BattleResultType {
    Null,
    Victory,
    Fail,
    Cancel
}

public enum BattleType {
    Explore,
    Cave,
    ToTown,
    Task
}
