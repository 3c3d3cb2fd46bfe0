using System.Collections.Generic;

/// <summary>
/// 野怪配置: the values of day 1, and what each later day adds
/// </summary>
public class WildEnemyConfigLO
{
    public static Dictionary<int, WildEnemyConfigLO> Dictionary = new Dictionary<int, WildEnemyConfigLO>();

    public string Name;
    public int HpMax;
    public int Atk;
    public int Def;
    public int HpMaxPerDay;
    public int AtkPerDay;
    public int DefPerDay;
}
