/*
 * Plays one rewarded ad at a time through the Google Mobile Ads SDK and turns its callbacks into
 * proxy events. Init starts the SDK, PreLoadAd builds and loads a RewardedAd, and TryToPlayVideo
 * shows it after pausing updates and music. SDK callbacks go through CallEvent, so the overridden
 * CallInvalid, CallCancel and CallComplete run later. They drop the ad and reset the flags before
 * BaseAdProxy restores the game and notifies AdModel.
 */
using GoogleMobileAds.Api;

public class AdmobAdProxy:BaseAdProxy
{
    /// <summary>
    /// Set by PreLoadAd and cleared when the ad loads or a terminal event runs; makes
    /// TryToPlayVideo report Invalid.
    /// </summary>
    private bool m_IsLoading;
    /// <summary>
    /// Set by the earned-reward callback and read at close to choose Complete or Cancel.
    /// </summary>
    private bool m_IsGetReward;
    private RewardedAd m_RewardAd;

    public override void Init(Player.AdProxyConfigLO lo)
    {
        m_Lo = lo;
        // base.Init is not called, so m_IsInit turns true only in the SDK callback; until then
        // PreLoadAd does nothing and TryToPlayVideo reports Invalid.
        if (!m_IsInit)
        {
            MobileAds.Initialize((initStatus) =>
            {
                m_IsInit = true;
                // This callback is called once the MobileAds SDK is initialized.
                Singleton<LogMgr>.Instance.Log("初始化代理", m_Lo.PlatformType.ToString(), m_Lo.Parser);
            });
        }

    }

    public override bool HasCache()
    {
        return m_RewardAd != null && m_RewardAd.IsLoaded();
    }

    public override void PreLoadAd()
    {
        if (!m_IsInit)
        {
            return;
        }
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
        // An ad object also exists while a failed load waits for its deferred CallInvalid to
        // destroy it, so no second load starts meanwhile.
        if (m_RewardAd != null)
        {
            return;
        }
        m_IsLoading = true;
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded ad with the request.
        m_RewardAd = GetRewardAd(m_Lo.Stage);
        m_RewardAd.LoadAd(request);
    }

    private RewardedAd GetRewardAd(string unitId)
    {
        RewardedAd rewardedAd = new RewardedAd(unitId);
        // Called when an ad request has successfully loaded.
        rewardedAd.OnAdLoaded += HandleRewardedAdLoaded;
        // Called when an ad request failed to load.
        rewardedAd.OnAdFailedToLoad += HandleRewardedAdFailedToLoad;
        // Called when an ad is shown.
        rewardedAd.OnAdOpening += HandleRewardedAdOpening;
        // Called when an ad request failed to show.
        rewardedAd.OnAdFailedToShow += HandleRewardedAdFailedToShow;
        // Called when the user should be rewarded for interacting with the ad.
        rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
        // Called when the ad is closed.
        rewardedAd.OnAdClosed += HandleRewardedAdClosed;
        return rewardedAd;
    }
    /// <summary>
    /// Unhooks exactly the handlers GetRewardAd attached, so a discarded ad raises no more events
    /// here.
    /// </summary>
    private void DestroyRewardAd()
    {
        if (m_RewardAd != null)
        {
            m_RewardAd.OnAdLoaded -= HandleRewardedAdLoaded;
            m_RewardAd.OnAdFailedToLoad -= HandleRewardedAdFailedToLoad;
            m_RewardAd.OnAdOpening -= HandleRewardedAdOpening;
            m_RewardAd.OnAdFailedToShow -= HandleRewardedAdFailedToShow;
            m_RewardAd.OnUserEarnedReward -= HandleUserEarnedReward;
            m_RewardAd.OnAdClosed -= HandleRewardedAdClosed;
            m_RewardAd = null;
        }
    }
    #region 广告事件
    public void HandleRewardedAdLoaded(object sender, System.EventArgs args)
    {
        m_IsLoading = false;
        CallEvent(AdProxyEventType.Cached);
    }

    public void HandleRewardedAdFailedToLoad(object sender, AdErrorEventArgs args)
    {
        // m_IsLoading stays set until CallInvalid clears it; AdModel answers false to any pending
        // play.
        CallEvent(AdProxyEventType.Invalid);
    }

    public void HandleRewardedAdOpening(object sender, System.EventArgs args)
    {
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.ShowVideoSucceeded);

    }

    public void HandleRewardedAdFailedToShow(object sender, AdErrorEventArgs args)
    {
        CallEvent(AdProxyEventType.Cancel);
    }

    public void HandleRewardedAdClosed(object sender, System.EventArgs args)
    {
        // E.g. closing before the reward callback leaves the flag false, so the play ends as
        // Cancel and AdModel answers false.
        if (m_IsGetReward)
        {
            CallEvent(AdProxyEventType.Complete);
        }
        else
        {
            CallEvent(AdProxyEventType.Cancel);
        }
    }

    public void HandleUserEarnedReward(object sender, Reward args)
    {
        m_IsGetReward = true;
    }
    #endregion

    protected override void CallInvalid()
    {
        // Reset before base dispatches, so AdModel's handlers already see no cached ad and no load
        // in progress.
        DestroyRewardAd();
        m_IsGetReward = false;
        m_IsLoading = false;
        base.CallInvalid();
    }
    protected override void CallCancel()
    {
        DestroyRewardAd();
        m_IsGetReward = false;
        m_IsLoading = false;
        base.CallCancel();
    }
    protected override void CallComplete()
    {
        DestroyRewardAd();
        m_IsGetReward = false;
        m_IsLoading = false;
        base.CallComplete();
    }
    public override void TryToPlayVideo(AdStageType type)
    {
        if (!m_IsInit)
        {
            CallEvent(AdProxyEventType.Invalid);
            return;
        }
        // A repeat call during a play raises no event; loading or a missing ad raises Invalid.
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
        // Undone, together with the loading mask, in BaseAdProxy.CallComplete or CallCancel.
        Singleton<UpdateManager>.Instance.Pause();
        Singleton<AudioManager>.Instance.PauseBgm();
        Singleton<UIManager>.Instance.Open(typeof(LoadingMaskPanel), LayerType.Loading, LaMgr.GetLa("Loading_DefaultDesc"));
        m_RewardAd.Show();
    }
}
