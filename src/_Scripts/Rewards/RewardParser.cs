/*
 * Applies one RewardLo as a gain or a cost. Gold and Research change WalletModel, while ActorGold
 * and ActorExp change the Gold or Exp of the actor whose id is given, found through MapManager.
 * Every amount used is Amount times the factor, floored. WriteIn and CostIn return false without
 * writing when the current value cannot be read, or for a cost when it is too low.
 */
using jsonDataLo;
using UnityEngine;

/// <summary>
/// 奖励解析: Gold and Research go to the wallet, ActorGold and ActorExp to the actor of the given id
/// </summary>
public class RewardParser : IRewardParser
{
    private RewardLo m_Lo;

    public void Init(RewardLo lo)
    {
        m_Lo = lo;
        // BaseAmount and Amount start equal; only Amount feeds the result amount.
        BaseAmount = lo.Amount;
        Amount = lo.Amount;
    }

    public RewardType Type
    {
        get { return m_Lo.Type; }
    }

    public RewardTargetType TargetType
    {
        // Only the two actor types target an actor; every other type targets the wallet.
        get { return Type == RewardType.ActorGold || Type == RewardType.ActorExp ? RewardTargetType.Actor : RewardTargetType.Wallet; }
    }

    public bool IsOverlay
    {
        get { return true; }
    }

    public int BaseAmount { get; set; }
    public int Amount { get; set; }

    public float FixFactor
    {
        get { return 1f; }
    }

    public string Name
    {
        get { return LaMgr.GetLa("Reward_" + Type); }
    }

    public int GetResultAmount(float factor = 1.0f)
    {
        // FixFactor is 1, so Amount 7 with factor 1.5 gives floor(10.5) = 10.
        return Mathf.FloorToInt(Amount * factor * FixFactor);
    }

    public string Desc(float factor = 1.0f, bool isSimpleValue = true)
    {
        int amount = GetResultAmount(factor);
        // Without the simple format the text is the plain signed amount, such as +10.
        return isSimpleValue ? StringUtils.GetSimpleValue(amount, true, true) : "+" + amount;
    }

    public bool CheckEnoughCost(long id, float factor = 1.0f)
    {
        int? value = GetValue(id);
        // A missing actor counts as not enough.
        return value.HasValue && value.Value >= GetResultAmount(factor);
    }

    public bool WriteIn(long id, float factor = 1.0f, bool isCrit = false)
    {
        int? value = GetValue(id);
        if (!value.HasValue)
        {
            return false;
        }
        SetValue(id, value.Value + GetResultAmount(factor));
        return true;
    }

    public bool CostIn(long id, float factor = 1.0f)
    {
        if (!CheckEnoughCost(id, factor))
        {
            return false;
        }
        // The value is present here because the check above only passes when it is.
        SetValue(id, GetValue(id).Value - GetResultAmount(factor));
        return true;
    }

    /// <summary>
    /// 当前数值; null where the actor is not on the map
    /// </summary>
    private int? GetValue(long id)
    {
        switch (Type)
        {
            case RewardType.Gold:
                // Wallet types ignore the id.
                return WalletModel.Instance.Gold;
            case RewardType.Research:
                return WalletModel.Instance.Research;
        }
        ActorVo vo = GetActorVo(id);
        if (vo == null)
        {
            return null;
        }
        // Any actor type other than ActorGold reads Exp.
        return Type == RewardType.ActorGold ? vo.Gold : vo.Exp;
    }

    private void SetValue(long id, int value)
    {
        switch (Type)
        {
            case RewardType.Gold:
                WalletModel.Instance.Gold = value;
                break;
            case RewardType.Research:
                WalletModel.Instance.Research = value;
                break;
            case RewardType.ActorGold:
                GetActorVo(id).Gold = value;
                break;
            case RewardType.ActorExp:
                GetActorVo(id).Exp = value;
                break;
        }
    }

    private static ActorVo GetActorVo(long id)
    {
        IUnit unit = Singleton<MapManager>.Instance.GetUnit<IUnit>(id);
        // Null when the id is not on the map or its unit data is not an ActorVo.
        return unit != null ? unit.BaseUnitVo as ActorVo : null;
    }
}
