/*
 * Shows a battle's gold, experience and research rewards and grants them when the panel closes,
 * scaled by the multiplier in m_Factor. Open unpacks actor ids, a RewardList, an optional
 * multiplier and an ad stage type. Refresh then picks the PC or mobile layout and fills the three
 * reward rows through UpdateValue. On mobile the video icon waits on AdModel's Cached event, and
 * the video button plays an ad whose result feeds AdvertisingCallback. The close button, PC video
 * clicks and ad callbacks all end in CloseClickHandler, which logs and writes the rewards using
 * whatever m_Factor holds at that moment.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BattleResultPanel : Panel
{
    private GameObject   m_CloseBg;
    private GameObject   m_CloseBtn;
    private GameObject   m_GoldInfoGo;
    private GameObject   m_ExpInfoGo;
    private GameObject   m_ResearchInfoGo;
    private AdvancedText m_GoldValueText;
    private AdvancedText m_ExpValueText;
    private AdvancedText m_ResearchValueText;
    private GameButton   m_VideoBtn;
    private GameObject   m_LoadingGo;
    private GameObject   m_VideoImageGo;
    private GameObject   m_GetRewardTextGo;

    private Text m_DescText;

    /// <summary>
    /// Actor ids from args[0], passed to RewardList.WriteIn when rewards are granted.
    /// </summary>
    private List<long> m_Actors;
    private RewardList m_Rewards;
    /// <summary>
    /// Multiplier used both for the shown reward text and the granted amounts; it is 1 when Open
    /// gets only two args, and is reset to 1 on PC or after a failed ad.
    /// </summary>
    private float      m_Factor;
    private AdStageType m_AdStageType;

    public override void Init( Type uiType )
    {
        base.Init(uiType);
        m_CloseBg           = this.opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn          = this.opLogicBase.GetGameObject("CloseBtn");
        m_GoldInfoGo        = this.opLogicBase.GetGameObject("Gold");
        m_ExpInfoGo         = this.opLogicBase.GetGameObject("Exp");
        m_ResearchInfoGo    = this.opLogicBase.GetGameObject("Research");
        m_GoldValueText     = this.opLogicBase.GetComponent<AdvancedText>("GoldValueText");
        m_ExpValueText      = this.opLogicBase.GetComponent<AdvancedText>("ExpValueText");
        m_ResearchValueText = this.opLogicBase.GetComponent<AdvancedText>("ResearchValueText");
        m_DescText          = this.opLogicBase.GetComponent<Text>("DescText");
        m_VideoBtn          = this.opLogicBase.GetComponent<GameButton>("VideoBtn");
        m_LoadingGo         = this.opLogicBase.GetGameObject("LoadingGo");
        m_VideoImageGo      = this.opLogicBase.GetGameObject("VideoImage");
        m_GetRewardTextGo   = this.opLogicBase.GetGameObject("GetRewardText");
    }

    /// <summary>
    /// args must hold at least two entries, because args[0] and args[1] are read unconditionally
    /// and a null args throws. For example, args {actors, rewards, 2f} gives m_Factor 2 and
    /// AdStageType.Null.
    /// </summary>
    public override void Open( object[] args = null )
    {
        m_Actors     = (List<long>)args[0];
        m_Rewards    = (RewardList)args[1];
        m_Factor     = args.Length > 2 ? (float)args[2] : 1;
        m_AdStageType = args.Length > 3 ? (AdStageType)args[3] : AdStageType.Null;

        base.Open(args);
        Refresh();
    }

    private void Refresh()
    {
        // PC has no video ads, so it shows a plain "get reward" label and forces the multiplier
        // back to 1, meaning PC always grants base amounts.
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC)
        {
            m_DescText.text = LaMgr.GetLa("BattleResultPanel_PC_DescText");
            m_VideoImageGo.SetActive(false);
            m_LoadingGo.SetActive(false);
            m_GetRewardTextGo.SetActive(true);
            m_Factor = 1;
        }
        else
        {
            string descText = LaMgr.GetLa("BattleResultPanel_DescText");
            // The localized text carries a %value% placeholder for the multiplier; a factor of 2f
            // renders as "2".
            descText        = StringUtils.ReplaceStr(descText, "%value%", m_Factor.ToString());
            m_DescText.text = descText;
            m_GetRewardTextGo.SetActive(false);

            if (AdModel.Instance.HasCache())
            {
                m_VideoImageGo.SetActive(true);
                m_LoadingGo.SetActive(false);
            }
            else
            {
                // With no cached ad, a preload starts and the loading indicator shows until the
                // Cached event runs VideoCacheCompleteHandler; RemoveEvent unsubscribes it.
                AdModel.Instance.PreLoadAd();
                m_VideoImageGo.SetActive(false);
                m_LoadingGo.SetActive(true);
                AdModel.Instance.AddEventListener(AdModelEventType.Cached, VideoCacheCompleteHandler);

            }
        }

        // The rows are filled after the platform branch so they use the final m_Factor, which is 1
        // on PC.
        UpdateValue(m_Rewards, RewardType.ActorGold);
        UpdateValue(m_Rewards, RewardType.ActorExp);
        UpdateValue(m_Rewards, RewardType.Research);
    }

    /// <summary>
    /// Reacts to AdModel's Cached event by swapping between the video icon and the loading
    /// indicator, based on whether an ad is actually cached now.
    /// </summary>
    private void VideoCacheCompleteHandler ( IEventListener<AdModelEventType> target, object args )
    {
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
    /// Each handled type looks up its simple parser; a missing parser hides that row, otherwise the
    /// row shows parser.Desc with the current multiplier. Other reward types are ignored, and
    /// rewards is dereferenced without a null check.
    /// </summary>
    private void UpdateValue ( RewardList rewards, RewardType type )
    {
        IRewardParser parser = null;
        switch (type)
        {
            case RewardType.ActorGold:
                parser = rewards.GetSimpleParser(type);
                if (parser != null )
                {
                    m_GoldInfoGo.SetActive(true);
                    m_GoldValueText.text = parser.Desc(m_Factor, true);
                }
                else
                {
                    m_GoldInfoGo.SetActive(false);
                }
                break;
            case RewardType.ActorExp:
                parser = rewards.GetSimpleParser(type);
                if (parser != null)
                {
                    m_ExpInfoGo.SetActive(true);
                    m_ExpValueText.text = parser.Desc(m_Factor, true);
                }
                else
                {
                    m_ExpInfoGo.SetActive(false);
                }
                break;
            case RewardType.Research:
                parser = rewards.GetSimpleParser(type);
                if (parser != null)
                {
                    m_ResearchInfoGo.SetActive(true);
                    m_ResearchValueText.text = parser.Desc(m_Factor, true);
                }
                else
                {
                    m_ResearchInfoGo.SetActive(false);
                }
                break;
            default:
                break;
        }
    }

    protected override void AddEvent()
    {
        UIEventListener.Get(m_VideoBtn.gameObject, "Click_MapDown").onClick = this.ClickPlayVideoHandler;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick              = this.CloseClickHandler;
    }

    protected override void RemoveEvent()
    {
        AdModel.Instance.RemoveEventListener(AdModelEventType.Cached, VideoCacheCompleteHandler);
        UIEventListener.Get(m_VideoBtn.gameObject, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick              = null;
        base.RemoveEvent();
    }

    /// <summary>
    /// On PC a click counts as a successful ad. On mobile with no cached ad it only restarts the
    /// preload and leaves the panel open for another click.
    /// </summary>
    private void ClickPlayVideoHandler(PointerEventData pData)
    {

        if(UserModel.Instance.AppPlatformType == AppPlatformType.PC)
        {
            AdvertisingCallback(true, null);
            return;
        }
        if (!AdModel.Instance.HasCache())
        {
            AdModel.Instance.PreLoadAd();
            return;
        }

        AdModel.Instance.PlayVideo(AdvertisingCallback, m_AdStageType, null);
    }

    /// <summary>
    /// A failed or skipped ad drops the multiplier to 1 so only base rewards are granted. The panel
    /// closes whether or not the ad succeeded.
    /// </summary>
    private void AdvertisingCallback(bool result, object args)
    {
        if (m_Rewards != null && result == false)
        {
            m_Factor = 1;
        }

        this.CloseClickHandler(null);
    }

    /// <summary>
    /// Gold and research amounts are computed with the current multiplier and logged before
    /// PopRewards and WriteIn apply the same multiplier. With no RewardList, the panel just closes.
    /// </summary>
    private void CloseClickHandler(PointerEventData pData)
    {
        if (m_Rewards != null)
        {
            float goldAmount = m_Rewards.GetAmount(RewardType.Gold, m_Factor);
            UserModel.Instance.AddOtherIncomeLog(goldAmount);
            float researchAmount = m_Rewards.GetAmount(RewardType.Research, m_Factor);
            UserModel.Instance.AddOtherResearchRewardLog(researchAmount);

            m_Rewards.PopRewards(m_Factor, true);
            m_Rewards.WriteIn(m_Actors, m_Factor, false, true);
        }

        Singleton<UIManager>.Instance.Close(GetType(), false);
    }

    public override bool IsPauseTime
    {
        get
        {
            return true;
        }
    }
}
