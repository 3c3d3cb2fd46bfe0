/// <summary>
/// Idea update event kinds Update, Cancel and Complete, numbered zero to two.
/// </summary>
public enum IdeaUpdateEventType {
    Update,
    Cancel,
    Complete
}
