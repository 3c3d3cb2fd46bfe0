/// <summary>
/// Input event and input mode keys. Common is the zero default of InputType.
/// </summary>
public enum InputEventType {
    Update
}
public enum InputType {
    Common,
    BuildPreview,
    RoadPreview,
    DismantlePreview,
    BuildMove,
    Repair,
    WallPreview
}
