/// <summary>
/// HTTP event kinds. Error is zero and therefore the default.
/// </summary>
public enum HttpEventType {
    Error,
    Complete
}
