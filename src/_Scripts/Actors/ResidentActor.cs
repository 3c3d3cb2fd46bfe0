/// <summary>
/// 居民单位
/// </summary>
public class ResidentActor : BaseActor
{
    public ResidentActor(ResidentVo vo) : base(vo, HpBarType.Normal)
    {
    }

    public ResidentVo ResidentVo
    {
        // The constructor only accepts a ResidentVo, so this cast holds.
        get { return (ResidentVo)m_Vo; }
    }

    /// <summary>
    /// Reads and writes the vo's Level directly.
    /// </summary>
    public int Level
    {
        get { return m_Vo.Level; }
        set { m_Vo.Level = value; }
    }
}
