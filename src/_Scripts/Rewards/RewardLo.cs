/*
 * One reward setting: which kind of reward, and how much.
 */
namespace jsonDataLo
{
    /// <summary>
    /// 奖励配置
    /// </summary>
    public class RewardLo
    {
        public RewardType Type;
        public int Amount;
    }
}
