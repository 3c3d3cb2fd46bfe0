/*
 * Reward entry contract set up from a RewardLo. GetResultAmount, Desc, CheckEnoughCost, WriteIn
 * and CostIn all take a float factor that defaults to 1.0. The last three act on a long id and
 * return bool.
 */
using jsonDataLo;
using Newtonsoft.Json;

public interface IRewardParser
{
    void Init (RewardLo lo);
    RewardType Type { get; }
    RewardTargetType TargetType { get; }
    bool IsOverlay { get; }
    int BaseAmount { get; set; }
    int Amount { get; set; }
    float FixFactor { get; }
    string Name { get; }
    int GetResultAmount (float factor = 1.0f);
    string Desc (float factor = 1.0f, bool isSimpleValue = true);
    bool CheckEnoughCost (long id, float factor = 1.0f);
    bool WriteIn (long id, float factor = 1.0f, bool isCrit = false);
    bool CostIn (long id, float factor = 1.0f);
}
