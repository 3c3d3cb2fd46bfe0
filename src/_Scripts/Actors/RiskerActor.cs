/// <summary>
/// 冒险者单位: the map holds the residents as RiskerActors
/// </summary>
public class RiskerActor : ResidentActor
{
    public RiskerActor(RiskerVo vo) : base(vo)
    {
    }
}
