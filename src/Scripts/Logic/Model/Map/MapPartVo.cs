/// <summary>
/// A map part: its integer id and its MapPartType.
/// </summary>
public class MapPartVo : BaseVo
{
    public int Id;
    public MapPartType Type;
}
