/// <summary>
/// Buff update kinds: Update is zero and the default, and Complete is one.
/// </summary>
public enum BuffUpdateType {

    Update,
    Complete
}
