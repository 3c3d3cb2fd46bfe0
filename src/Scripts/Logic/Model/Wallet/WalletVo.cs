/// <summary>
/// Wallet amounts: gold and research, both whole numbers.
/// </summary>
public class WalletVo : BaseVo
{
    public int Gold;
    public int Research;
}
