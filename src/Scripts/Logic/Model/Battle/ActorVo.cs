/// <summary>
/// 角色数据
/// </summary>
public class ActorVo : BaseVo
{
    /// <summary>
    /// Key under which MapManager stores the unit, read through BaseActor.Id.
    /// </summary>
    public long Id;
    public string Name;
    public int Level;
    public int Exp;
    public int Gold;
    public UnitProVo ProVo = new UnitProVo();
    public IdeaStateType IdeaType;
}
