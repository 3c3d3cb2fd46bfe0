/*
 * Shows the reward earned while the player was away, lets them claim it at the base rate or at a
 * raised rate, and records the claim when the panel closes. Open takes the away time. Refresh
 * clamps that time to the allowed maximum, formats it, and picks one of three layouts: PC, a
 * player who holds the extra-offline-reward purchase, or everyone else, who may watch an ad or
 * buy. The chosen rate lives in m_Factor, which Refresh, the ad callback and CloseClickHandler all
 * set. The value it holds when CloseClickHandler runs is the one used to log and write the reward.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 重新登录奖励面板
/// </summary>
public class ReLoginRewardPanel : Panel
{
    private GameObject m_CloseBtn;
    private GameObject m_GoldInfoGo;
    private GameObject m_ExpInfoGo;
    private GameObject m_ResearchInfoGo;
    private AdvancedText m_GoldValueText;
    private AdvancedText m_ResearchValueText;

    private GameObject m_VideoBtnGo;
    private GameObject m_PayBtnGo;
    private GameObject m_LoadingGo;
    private GameObject m_VideoImageGo;
    private GameObject m_GetRewardTextGo;

    private Text m_DescText;
    private Text m_FreeDescText;
    private Text m_PayDescText;
    /// <summary>
    /// Away time in seconds, as the hour and minute math in Refresh shows. Refresh may clamp it in
    /// place, so later refreshes see the clamped value.
    /// </summary>
    private float m_PassTime;//挂机时长

    /// <summary>
    /// Multiplier applied to the reward amounts. It is 1 unless the purchase branch of Refresh, a
    /// successful ad or CloseClickHandler sets it to the pay factor.
    /// </summary>
    private float m_Factor = 1f;//效果倍数

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init(System.Type uiType)
    {
        // Caches each widget by name once. Refresh and the handlers use these references without
        // null checks, so every named object must exist in the panel.
        base.Init(uiType);
        m_CloseBtn = opLogicBase.GetGameObject("CloseBtn");
        m_GoldInfoGo = opLogicBase.GetGameObject("Gold");
        m_ExpInfoGo = opLogicBase.GetGameObject("Exp");
        m_ResearchInfoGo = opLogicBase.GetGameObject("Research");
        m_GoldValueText = opLogicBase.GetComponent<AdvancedText>("GoldValueText");
        m_ResearchValueText = opLogicBase.GetComponent<AdvancedText>("ResearchValueText");

        m_DescText = opLogicBase.GetComponent<Text>("DescText");
        m_FreeDescText = opLogicBase.GetComponent<Text>("FreeDescText");//免费信息
        m_PayDescText = opLogicBase.GetComponent<Text>("PayDescText");//付费信息

        m_VideoBtnGo = opLogicBase.GetGameObject("VideoBtn");
        m_PayBtnGo = opLogicBase.GetGameObject("PayBtn");
        m_LoadingGo = opLogicBase.GetGameObject("LoadingGo");
        m_VideoImageGo = opLogicBase.GetGameObject("VideoImage");
        m_GetRewardTextGo = opLogicBase.GetGameObject("GetRewardText");
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    public override void Open(object[] args = null)
    {
        // args[0] must be a boxed float, because unboxing a boxed int or double would throw.
        // Without args, the previous away time is kept, which starts at 0.
        if (args != null)
        {
            m_PassTime = (float)args[0];//挂机时长
        }

        base.Open(args);
        // Refresh runs on every open, so the layout and amounts reflect the current platform,
        // purchase state and ad cache.
        Refresh();
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void Refresh()
    {
        // Builds the time text. For example, with 5430 seconds, 5430/3600 gives 1 hour and
        // 5430%3600/60 = 1830/60 gives 30 minutes. Under 60 seconds both parts are 0 and only the
        // prefix, if any, remains.
        string desc = "";
        //超出了付费最大，只可以领取最高时
        if (m_PassTime > UserModel.Instance.GetReLoginMaxTime())
        {
            // Over the cap, the time is clamped and prefixed with ">", so the text reads as more
            // than the maximum.
            m_PassTime = UserModel.Instance.GetReLoginMaxTime();
            desc += ">";
        }
        int hour = Mathf.FloorToInt(m_PassTime) / 3600;
        int minute = Mathf.FloorToInt(m_PassTime) % 3600 / 60;
        if (hour > 0)
        {
            desc += hour + LaMgr.GetLa("Common_HourDesc");
        }
        if (minute > 0)
        {
            desc += minute + LaMgr.GetLa("Common_MinuteDesc");
        }
        string descText = LaMgr.GetLa("ReLoginRewardPanel_DescText");
        descText = StringUtils.ReplaceStr(descText, "%time%", desc);
        m_DescText.text = descText;

        // PC branch: shows the free cap in hours, hides the ad icon, the loading indicator and the
        // buy button, and shows the plain claim text. The rate stays 1 here, but on PC the video
        // button skips the ad and grants the pay factor in ClickPlayVideoHandler.
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC)
        {
            float freeTime = UserModel.Instance.GetReLoginFreeMaxTime();
            int maxHour = Mathf.RoundToInt(TimeUtils.GetHour(freeTime));
            string freeDesc = LaMgr.GetLa("ReLoginRewardPanel_CurMaxTimeDesc");
            freeDesc = StringUtils.ReplaceStr(freeDesc, "%hour%", maxHour.ToString());
            m_FreeDescText.text = freeDesc;
            m_PayDescText.enabled = false;
            m_VideoImageGo.SetActive(false);
            m_LoadingGo.SetActive(false);
            m_GetRewardTextGo.SetActive(true);
            m_PayBtnGo.SetActive(false);

            m_Factor = 1;
        }
        else if (UserModel.Instance.HasPayInfo(PayItemType.MoreOfflineReward))
        {
            //运营补偿，使用运营补偿的倍数
            m_Factor = UserModel.Instance.GetReLoginRewardPayFactor();

            float payTime = UserModel.Instance.GetReLoginPayMaxTime();
            int maxHour = Mathf.RoundToInt(TimeUtils.GetHour(payTime));
            string freeDesc = LaMgr.GetLa("ReLoginRewardPanel_PayStateDesc");
            freeDesc = StringUtils.ReplaceStr(freeDesc, "%factor%", m_Factor.ToString());
            freeDesc = StringUtils.ReplaceStr(freeDesc, "%hour%", maxHour.ToString());
            m_FreeDescText.text = freeDesc;
            m_PayDescText.enabled = false;
            m_VideoImageGo.SetActive(false);
            m_LoadingGo.SetActive(false);
            m_GetRewardTextGo.SetActive(true);
            m_PayBtnGo.SetActive(false);
        }
        else
        {
            // Remaining players see the free cap and the pay factor they could reach, but amounts
            // are shown at rate 1 until an ad succeeds.
            float freeTime = UserModel.Instance.GetReLoginFreeMaxTime();
            int maxHour = Mathf.RoundToInt(TimeUtils.GetHour(freeTime));
            string freeDesc = LaMgr.GetLa("ReLoginRewardPanel_AdMaxTimeDesc");
            freeDesc = StringUtils.ReplaceStr(freeDesc, "%hour%", maxHour.ToString());
            freeDesc = StringUtils.ReplaceStr(freeDesc, "%factor%", UserModel.Instance.GetReLoginRewardPayFactor().ToString());
            m_FreeDescText.text = freeDesc;
            m_Factor = 1;
            // Android_CN gets no buy offer. Other platforms also show the paid range, from the
            // free cap in hours (%minhour%) to the pay cap in hours (%maxhour%).
            if (UserModel.Instance.AppPlatformType == AppPlatformType.Android_CN)
            {
                m_PayDescText.enabled = false;
                m_GetRewardTextGo.SetActive(false);
                m_PayBtnGo.SetActive(false);
            }
            else
            {
                float payTime = UserModel.Instance.GetReLoginPayMaxTime();
                int payMaxHour = Mathf.RoundToInt(TimeUtils.GetHour(payTime));
                string payDesc = LaMgr.GetLa("ReLoginRewardPanel_WantPayDesc");
                payDesc = StringUtils.ReplaceStr(payDesc, "%minhour%", maxHour.ToString());
                payDesc = StringUtils.ReplaceStr(payDesc, "%maxhour%", payMaxHour.ToString());
                payDesc = StringUtils.ReplaceStr(payDesc, "%factor%", UserModel.Instance.GetReLoginRewardPayFactor().ToString());
                m_PayDescText.text = payDesc;
                m_PayDescText.enabled = true;
                m_GetRewardTextGo.SetActive(false);
                m_PayBtnGo.SetActive(true);
            }

            // With no cached ad, a load is requested and a loading indicator is shown. The Cached
            // listener then swaps the indicator for the video icon, and RemoveEvent detaches that
            // listener.
            if (AdModel.Instance.HasCache())
            {
                m_VideoImageGo.SetActive(true);
                m_LoadingGo.SetActive(false);
            }
            else
            {
                //请求广告
                AdModel.Instance.PreLoadAd();
                m_VideoImageGo.SetActive(false);
                m_LoadingGo.SetActive(true);
                AdModel.Instance.AddEventListener(AdModelEventType.Cached, VideoCacheCompleteHandler);
            }
        }

        // Amounts use the factor chosen in the branch above. With no reward list, both values show
        // 0.
        RewardList rewardObj = UserModel.Instance.GetReLoginRewards();
        if (rewardObj != null)
        {
            m_GoldValueText.text = StringUtils.GetSimpleValue(rewardObj.GetAmount(RewardType.Gold, m_Factor), true, false);
            m_ResearchValueText.text = StringUtils.GetSimpleValue(rewardObj.GetAmount(RewardType.Research, m_Factor), true, false);
        }
        else
        {
            m_GoldValueText.text = "0";
            m_ResearchValueText.text = "0";
        }
    }

    /// <summary>
    /// 广告缓存准备完毕
    /// </summary>
    private void VideoCacheCompleteHandler(IEventListener<AdModelEventType> target, object args)
    {
        // Checks the cache again instead of trusting the event, so the icon and the loading
        // indicator match the actual cache state.
        if (AdModel.Instance.HasCache())
        {
            m_VideoImageGo.SetActive(true);
            m_LoadingGo.SetActive(false);
        }
        else
        {
            m_VideoImageGo.SetActive(false);
            m_LoadingGo.SetActive(true);
        }
    }

    /// <summary>
    /// 付费信息更新
    /// </summary>
    private void PayInfoUpdateHandler(IEventListener<UserModelEventType> target, object args)
    {
        // A purchase change can move the player into the purchase branch, so the whole layout and
        // the amounts are rebuilt.
        Refresh();
    }

    /// <summary>
    /// 添加事件
    /// </summary>
    protected override void AddEvent()
    {
        UserModel.Instance.AddEventListener(UserModelEventType.PayInfoUpdate, PayInfoUpdateHandler);
        UIEventListener.Get(m_VideoBtnGo, "Click_MapDown").onClick = ClickPlayVideoHandler;
        UIEventListener.Get(m_PayBtnGo, "Click_MapDown").onClick = ClickPayHandler;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = CloseClickHandler;
    }

    protected override void RemoveEvent()
    {
        UserModel.Instance.RemoveEventListener(UserModelEventType.PayInfoUpdate, PayInfoUpdateHandler);
        AdModel.Instance.RemoveEventListener(AdModelEventType.Cached, VideoCacheCompleteHandler);
        UIEventListener.Get(m_VideoBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_PayBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick = null;
        base.RemoveEvent();
    }

    /// <summary>
    /// 点击付费
    /// </summary>
    private void ClickPayHandler(PointerEventData pData)
    {
        // Only opens the store. If a purchase later raises PayInfoUpdate, PayInfoUpdateHandler
        // rebuilds this panel.
        Singleton<UIManager>.Instance.Open(typeof(PayStorePanel), LayerType.PopPanel);
    }

    /// <summary>
    /// 点击视频广告
    /// </summary>
    private void ClickPlayVideoHandler(PointerEventData pData)
    {
        // PC skips the ad and is treated as a successful view. Without a cached ad, a load is
        // requested and the click does nothing else, so the player must tap again once the ad is
        // cached.
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC)
        {
            AdvertisingCallback(true, null);
            return;
        }
        if (!AdModel.Instance.HasCache())
        {
            AdModel.Instance.PreLoadAd();
            return;
        }
        AdModel.Instance.PlayVideo(AdvertisingCallback, AdStageType.ReLoginReward, null);
    }

    /// <summary>
    /// 视频广告播放完毕回调
    /// </summary>
    private void AdvertisingCallback(bool result, object args)
    {
        // A successful view raises the factor only when there is a reward to claim. In every case
        // the panel then claims and closes at once, so a failed ad claims at the current rate.
        if (UserModel.Instance.GetReLoginRewards() != null&& result)
        {
            m_Factor = UserModel.Instance.GetReLoginRewardPayFactor();
        }
        CloseClickHandler(null);
    }
    /// <summary>
    /// 关闭点击
    /// </summary>
    private void CloseClickHandler(PointerEventData pData)
    {
        // Closing is also the claim. Whenever a reward list exists, the gold and research amounts
        // at m_Factor are logged and written back with m_Factor, so the close button claims the
        // reward too.
        RewardList rewards = UserModel.Instance.GetReLoginRewards();
        if (rewards != null)
        {
            //由于运营补偿，领取时需要重新计算奖励
            if (UserModel.Instance.HasPayInfo(PayItemType.MoreOfflineReward))
            {
                m_Factor = UserModel.Instance.GetReLoginRewardPayFactor();
            }
            UserModel.Instance.AddOtherIncomeLog(rewards.GetAmount(RewardType.Gold, m_Factor));
            UserModel.Instance.AddOtherResearchRewardLog(rewards.GetAmount(RewardType.Research, m_Factor));
            UserModel.Instance.WriteReLoginRewards(m_Factor, true);
        }
        Singleton<UIManager>.Instance.Close(GetType(), false);
    }

    public override bool IsPauseTime
    {
        get
        {
            // This panel always reports true here, and RenamePanel does the same.
            return true;
        }
    }
}
