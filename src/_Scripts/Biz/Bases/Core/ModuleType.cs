/// <summary>
/// Module keys. System is the zero default, and Battle is last at six.
/// </summary>
public enum ModuleType
{
    System,
    Account,
    Wallet,
    Player,
    Hero,
    Pack,
    Battle,
}
