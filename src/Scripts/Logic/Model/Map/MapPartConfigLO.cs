using System.Collections.Generic;

/// <summary>
/// 地块配置: the parts of a new map and their first state
/// </summary>
public class MapPartConfigLO
{
    public static Dictionary<int, MapPartConfigLO> Dictionary = new Dictionary<int, MapPartConfigLO>();

    public MapPartType Type;
}
