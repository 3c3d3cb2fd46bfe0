/// <summary>
/// 野怪单位: its HP bar always shows
/// </summary>
public class WildEnemyActor : BaseActor
{
    public WildEnemyActor(ActorVo vo) : base(vo, HpBarType.AlwaysShow)
    {
    }
}
