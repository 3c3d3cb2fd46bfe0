/// <summary>
/// An event enum for the wallet model with no members.
/// </summary>
public enum WalletModelEvent
{
}
