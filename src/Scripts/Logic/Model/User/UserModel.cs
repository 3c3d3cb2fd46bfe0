/*
 * Holds the player's settings, purchases and save time in a UserVo from the user file, and derives
 * the offline reward from the save time. On load it measures the seconds since LastSaveTime, which
 * every save stamps with the current Unix time. GetReLoginRewards turns that time, capped by the
 * free or paid maximum, into gold and research, and WriteReLoginRewards pays it out. Its setters
 * save the whole user file through ModelManager.
 */
using System;
using System.Collections.Generic;
using jsonDataLo;
using UnityEngine;

/// <summary>
/// 玩家: settings, purchases, and the reward for the time away since the last save
/// </summary>
public class UserModel : Model<UserModel, UserModelEventType>
{
    private UserVo m_Vo = new UserVo();
    private float m_ReLoginPassTime;

    public AppPlatformType AppPlatformType { get; set; }

    public override void InitModelCacheData()
    {
        m_Vo = Singleton<UserCacheManager>.Instance.GetData<UserVo>(ModelName);
        // A file never saved has LastSaveTime 0 and so no time away; a save at 1000 and a load at
        // 4600 give 3600 seconds. The value is computed only here, so saves later in the session
        // leave it unchanged.
        m_ReLoginPassTime = m_Vo.LastSaveTime > 0 ? DateTimeOffset.UtcNow.ToUnixTimeSeconds() - m_Vo.LastSaveTime : 0;
    }

    public override void SaveCacheData()
    {
        m_Vo.LastSaveTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Singleton<UserCacheManager>.Instance.SetData(ModelName, m_Vo);
    }

    public bool MusicEnabled
    {
        get { return m_Vo.MusicEnabled; }
        set
        {
            m_Vo.MusicEnabled = value;
            // Saving here writes every model, and AudioManager then hears MusicEnabledUpdate and
            // pauses or resumes the music.
            Singleton<ModelManager>.Instance.SaveModelCacheData();
            DispatchEvent(UserModelEventType.MusicEnabledUpdate);
        }
    }

    public bool SoundEnabled
    {
        get { return m_Vo.SoundEnabled; }
        set
        {
            m_Vo.SoundEnabled = value;
            Singleton<ModelManager>.Instance.SaveModelCacheData();
            DispatchEvent(UserModelEventType.SoundEnabledUpdate);
        }
    }

    public LanguageType LanguageType
    {
        get { return m_Vo.LanguageType; }
        set
        {
            // Setting the same language skips the save, as happens with GameMain's startup
            // assignment through LaMgr.
            if (m_Vo.LanguageType != value)
            {
                m_Vo.LanguageType = value;
                Singleton<ModelManager>.Instance.SaveModelCacheData();
            }
        }
    }

    public int PassDay
    {
        get { return m_Vo.PassDay; }
    }

    public bool HasPayInfo(PayItemType type)
    {
        return m_Vo.PayItems.Contains(type);
    }

    /// <summary>
    /// 记录购买
    /// </summary>
    public void AddPayInfo(PayItemType type)
    {
        // A repeated purchase is not listed twice, but the file is still saved and the event still
        // dispatched.
        if (!HasPayInfo(type))
        {
            m_Vo.PayItems.Add(type);
        }
        Singleton<ModelManager>.Instance.SaveModelCacheData();
        DispatchEvent(UserModelEventType.PayInfoUpdate);
    }

    public void AddOtherIncomeLog(float value)
    {
        // Only adds in memory; the value is stored at the next save.
        m_Vo.OtherIncome += value;
    }

    public void AddOtherResearchRewardLog(float value)
    {
        m_Vo.OtherResearchReward += value;
    }

    #region 离线奖励

    private ReLoginRewardConfigLO ReLoginLo
    {
        get { return ReLoginRewardConfigLO.Dictionary[1]; }
    }

    /// <summary>
    /// 离线时长 (seconds since the last save)
    /// </summary>
    public float ReLoginPassTime
    {
        get { return m_ReLoginPassTime; }
    }

    public float GetReLoginFreeMaxTime()
    {
        return ReLoginLo.FreeMaxTime;
    }

    public float GetReLoginPayMaxTime()
    {
        return ReLoginLo.PayMaxTime;
    }

    public float GetReLoginMaxTime()
    {
        // Owning MoreOfflineReward raises the cap from FreeMaxTime to PayMaxTime.
        return HasPayInfo(PayItemType.MoreOfflineReward) ? GetReLoginPayMaxTime() : GetReLoginFreeMaxTime();
    }

    public float GetReLoginRewardPayFactor()
    {
        return ReLoginLo.PayFactor;
    }

    /// <summary>
    /// 离线奖励: gold and research for the time away, up to the max time; null below the least time or once written
    /// </summary>
    public RewardList GetReLoginRewards()
    {
        if (m_ReLoginPassTime < ReLoginLo.MinTime)
        {
            return null;
        }
        // Time away above the cap is not paid. Amounts are floored, so 1.5 hours at 33 gold per
        // hour gives 49.
        float hour = TimeUtils.GetHour(Math.Min(m_ReLoginPassTime, GetReLoginMaxTime()));
        return new RewardList(new List<RewardLo>
        {
            new RewardLo { Type = RewardType.Gold, Amount = Mathf.FloorToInt(hour * ReLoginLo.GoldPerHour) },
            new RewardLo { Type = RewardType.Research, Amount = Mathf.FloorToInt(hour * ReLoginLo.ResearchPerHour) }
        });
    }

    /// <summary>
    /// 领取离线奖励, once: shown, written into the wallet, and with isSave the user file is saved at once
    /// </summary>
    public void WriteReLoginRewards(float factor, bool isSave)
    {
        RewardList rewards = GetReLoginRewards();
        if (rewards == null)
        {
            return;
        }
        // Zeroing the time first makes a later GetReLoginRewards return null whenever MinTime is
        // above zero, so the reward is paid only once.
        m_ReLoginPassTime = 0;
        rewards.PopRewards(factor, true);
        rewards.WriteIn(null, factor, false, false);
        if (isSave)
        {
            Singleton<ModelManager>.Instance.SaveModelCacheData();
        }
    }

    #endregion
}
