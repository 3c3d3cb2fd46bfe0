/// <summary>
/// 钱包: gold and research
/// </summary>
public class WalletModel : Model<WalletModel, WalletModelEvent>
{
    /// <summary>
    /// Replaced by the stored WalletVo on load.
    /// </summary>
    private WalletVo m_Vo = new WalletVo();

    public override void InitModelCacheData()
    {
        m_Vo = Singleton<UserCacheManager>.Instance.GetData<WalletVo>(ModelName);
    }

    public override void SaveCacheData()
    {
        Singleton<UserCacheManager>.Instance.SetData(ModelName, m_Vo);
    }

    public int Gold
    {
        get { return m_Vo.Gold; }
        // The setters neither save nor dispatch events; RewardParser writes through them, and the
        // values reach the file at the next save.
        set { m_Vo.Gold = value; }
    }

    public int Research
    {
        get { return m_Vo.Research; }
        set { m_Vo.Research = value; }
    }
}
