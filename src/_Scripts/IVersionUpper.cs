/// <summary>
/// Version step contract with a version string, its integer value and a parameterless Parser
/// method.
/// </summary>
public interface IVersionUpper
{
    void Parser ();
    string Version { get; }
    int VersionValue { get; }
}
