/// <summary>
/// Pool lifecycle hooks Impl and Recover, both parameterless.
/// </summary>
public interface IPoolInstance {
    void Impl ();
    void Recover ();
}
