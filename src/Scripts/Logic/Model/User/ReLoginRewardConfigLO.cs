using System.Collections.Generic;

/// <summary>
/// 离线奖励配置 (row 1): times in seconds, rewards per hour away
/// </summary>
public class ReLoginRewardConfigLO
{
    public static Dictionary<int, ReLoginRewardConfigLO> Dictionary = new Dictionary<int, ReLoginRewardConfigLO>();

    public float MinTime;
    public float FreeMaxTime;
    public float PayMaxTime;
    public float PayFactor;
    public int GoldPerHour;
    public int ResearchPerHour;
}
