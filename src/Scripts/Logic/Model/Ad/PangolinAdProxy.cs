/// <summary>
/// Plays rewarded videos through the SDK's reward-video API, acting as its own load and interaction
/// listener. PreLoadAd builds a slot and starts a load; OnRewardVideoAdLoad keeps the ad and
/// OnRewardVideoCached marks it playable. TryToPlayVideo pauses the game and shows it. OnAdClose
/// turns the reward result from OnRewardVerify into Complete or Cancel. The overridden terminal
/// methods dispose the ad and reset the flags before BaseAdProxy notifies AdModel.
/// </summary>
public class PangolinAdProxy : BaseAdProxy, ByteDance.Union.IRewardVideoAdListener, ByteDance.Union.IRewardAdInteractionListener
{

    private ByteDance.Union.AdNative m_AdNative;
    private ByteDance.Union.RewardVideoAd m_RewardVideoAd;
    private bool m_IsLoading;
    /// <summary>
    /// An ad object alone is not playable; this turns true only in OnRewardVideoCached.
    /// </summary>
    private bool m_IsVideoCached;
    private bool m_IsRewardVerify;

    public override void Init(Player.AdProxyConfigLO lo)
    {
        // The native loader is made only on the first Init; later calls just replace the config
        // through base.Init.
        if (!m_IsInit)
        {
            m_AdNative = ByteDance.Union.SDK.CreateAdNative();
            m_IsPlaying = false;
            m_IsLoading = false;
        }
        base.Init(lo);
    }
    public override bool HasCache()
    {
        return m_RewardVideoAd != null && m_IsVideoCached;
    }
    public override void PreLoadAd()
    {
        if (HasCache())
        {
            return;
        }
        if (m_IsPlaying)
        {
            return;
        }
        if (m_IsLoading)
        {
            return;
        }
        var slot = GetSlot();
        if (slot == null)
        {
            return;
        }
        // Cleared by OnRewardVideoCached or a terminal event; OnRewardVideoAdLoad leaves it set.
        m_IsLoading = true;
        m_AdNative.LoadRewardVideoAd(slot, this);
    }

    #region 广告事件

    public void OnError(int code, string message)
    {
        // CallInvalid then clears m_IsLoading so a later PreLoadAd can retry; AdModel answers
        // false to any pending play.
        CallEvent(AdProxyEventType.Invalid);
    }

    public void OnRewardVideoAdLoad(ByteDance.Union.RewardVideoAd ad)
    {
        // Disposes an earlier ad before taking the new one, so at most one ad is held.
        if (m_RewardVideoAd != null)
        {
            m_RewardVideoAd.Dispose();
            m_RewardVideoAd = null;
        }
        m_RewardVideoAd = ad;
        m_RewardVideoAd.SetRewardAdInteractionListener(this);
    }

    public void OnRewardVideoCached()
    {
        m_IsVideoCached = true;
        m_IsLoading = false;
        CallEvent(AdProxyEventType.Cached);
    }
    public void OnAdShow()
    {
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.ShowVideoSucceeded);
    }

    public void OnAdVideoBarClick()
    {

    }
    public void OnAdClose()
    {
        // E.g. a verify callback with false, or none before closing, ends the play as Cancel.
        if (m_IsRewardVerify)
        {
            CallEvent(AdProxyEventType.Complete);
        }
        else
        {
            CallEvent(AdProxyEventType.Cancel);
        }
    }

    public void OnVideoComplete()
    {
    }

    public void OnVideoError()
    {
        CallEvent(AdProxyEventType.Cancel);
    }

    public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
    {
        m_IsRewardVerify = rewardVerify;
    }

    #endregion


    protected override void CallInvalid()
    {
        // Disposed and flags cleared before base dispatches, so AdModel's handlers see HasCache
        // false.
        if (m_RewardVideoAd != null)
        {
            m_RewardVideoAd.Dispose();
            m_RewardVideoAd = null;
        }
        m_IsLoading = false;
        m_IsVideoCached = false;
        m_IsRewardVerify = false;
        base.CallInvalid();
    }
    protected override void CallCancel()
    {
        if (m_RewardVideoAd != null)
        {
            m_RewardVideoAd.Dispose();
            m_RewardVideoAd = null;
        }
        m_IsLoading = false;
        m_IsVideoCached = false;
        m_IsRewardVerify = false;
        base.CallCancel();
    }
    protected override void CallComplete()
    {
        if (m_RewardVideoAd != null)
        {
            m_RewardVideoAd.Dispose();
            m_RewardVideoAd = null;
        }
        m_IsLoading = false;
        m_IsVideoCached = false;
        m_IsRewardVerify = false;
        base.CallComplete();
    }
    public override void TryToPlayVideo(AdStageType type)
    {
        if (!m_IsInit)
        {
            CallEvent(AdProxyEventType.Invalid);
            return;
        }
        // A repeat call during a play raises nothing; loading or an uncached video raises Invalid.
        if (m_IsPlaying)
        {
            return;
        }
        if (m_IsLoading)
        {
            CallEvent(AdProxyEventType.Invalid);
            return;
        }
        if (!HasCache())
        {
            CallEvent(AdProxyEventType.Invalid);
            return;
        }
        base.TryToPlayVideo(type);
        Singleton<UpdateManager>.Instance.Pause();
        Singleton<AudioManager>.Instance.PauseBgm();
        Singleton<UIManager>.Instance.Open(typeof(LoadingMaskPanel), LayerType.Loading, LaMgr.GetLa("Loading_DefaultDesc"));
        m_RewardVideoAd.ShowRewardVideoAd();
    }

    private ByteDance.Union.AdSlot GetSlot()
    {
        // Stage supplies the code id and ProxyId the user id, both from config.
        return new ByteDance.Union.AdSlot.Builder()
                //必填代码位ID，代码位申请链接：https://www.csjmediation.com/media_management
                //后台链接: https://partners.csjmediation.com/open_union/media/appmanage/code_app.html
                  .SetCodeId(m_Lo.Stage)
                  .SetImageAcceptedSize(1920, 1080)
                  .SetSupportDeepLink(true)
                //请求广告数量为1到3条,测试代码位请使用1条
                  .SetAdCount(1)
                //奖励数量
                  .SetRewardAmount(1)
                //用户id,必传参数
                  .SetUserID(m_Lo.ProxyId)
                //正常播放方向
                  .SetOrientation(ByteDance.Union.AdOrientation.Horizontal)
                  .Build();
    }
}
