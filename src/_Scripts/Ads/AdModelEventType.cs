/// <summary>
/// Ad model event kinds: Update is the zero default, and Cached is one.
/// </summary>
public enum AdModelEventType {
    Update,
    Cached
}
