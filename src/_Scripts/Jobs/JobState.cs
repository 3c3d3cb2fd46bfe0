/// <summary>
/// Job kinds. Null is zero and therefore the default.
/// </summary>
public enum JobType {
    Null,
    Produce,
    Visitor,
    Cave
}
