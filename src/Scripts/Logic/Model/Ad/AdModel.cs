/*
 * Picks rewarded-ad proxies for the current platform and reports one play at a time to the
 * caller's callback. InitModelCacheData builds the proxy list once and subscribes to each proxy's
 * events. PlayVideo stores the callback and asks the first cached proxy to play. That proxy's
 * later Complete, Invalid or Cancel event ends in AnswerPlay, which returns the result. PC and
 * Develop platforms, and users holding SkipAd, bypass the proxies and succeed at once.
 */
using System.Collections.Generic;

public class AdModel : Model<AdModel, AdModelEventType>
{
    public override string ModelName
    {
        get
        {
            return "AdModel";
        }
    }

    private AppPlatformType m_PlatformType;
    /// <summary>
    /// Being private, base.ClearCacheData cannot empty it, so a later InitModelCacheData keeps the
    /// existing proxies and their listeners.
    /// </summary>
    private List<IAdProxy> m_Proxys = new List<IAdProxy>();
    public override void InitModelCacheData()
    {
        if (m_Proxys.Count <= 0)
        {
            foreach (var item in Player.AdProxyConfigLO.Dictionary)
            {
                if (item.Value.PlatformType == UserModel.Instance.AppPlatformType)
                {
                    // Parser names the type to create; configs whose PlatformType differs from the
                    // user's are skipped.
                    IAdProxy proxy = Singleton<SystemManager>.Instance.GetInstance(item.Value.Parser) as IAdProxy;
                    proxy.Init(item.Value);
                    proxy.AddEventListener(AdProxyEventType.Complete, PlayCompleteEventHandler);
                    proxy.AddEventListener(AdProxyEventType.Invalid, PlayInvalidEventHandler);
                    proxy.AddEventListener(AdProxyEventType.Cancel, PlayCancelEventHandler);
                    proxy.AddEventListener(AdProxyEventType.Cached, CachedEventHandler);
                    m_Proxys.Add(proxy);
                }
            }

            if (m_Proxys.Count > 0)
            {
                // BaseAdProxy.CompareTo ranks a smaller Priority first: priorities 3, 1, 2 become
                // 1, 2, 3, so PlayVideo checks the priority-1 proxy first.
                m_Proxys.Sort();
            }
        }
    }

    public bool HasCache()
    {
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC || UserModel.Instance.AppPlatformType == AppPlatformType.Develop)
        {
            return true;
        }
        if (UserModel.Instance.HasPayInfo(PayItemType.SkipAd))
        {
            return true;
        }
        for (int i = 0; i < m_Proxys.Count; i++)
        {
            if (m_Proxys[i].HasCache())
            {
                return true;
            }
        }
        return false;
    }

    public void PreLoadAd()
    {
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC || UserModel.Instance.AppPlatformType == AppPlatformType.Develop)
        {
            return;
        }
        if (UserModel.Instance.HasPayInfo(PayItemType.SkipAd))
        {
            return;
        }
        for (int i = 0; i < m_Proxys.Count; i++)
        {
            // Only uncached proxies are asked; the Admob and Pangolin proxies also ignore calls
            // while loading or playing.
            if (!m_Proxys[i].HasCache())
            {
                m_Proxys[i].PreLoadAd();
            }
        }
    }

    public override void SaveCacheData()
    {
    }

    /// <summary>
    /// Pending request, set by PlayVideo and consumed by AnswerPlay when any proxy reports a
    /// result.
    /// </summary>
    private System.Action<bool, object> m_AdvertisingCallback;
    private object m_AdvertisingArgs;
    public void PlayVideo(System.Action<bool, object> callback, AdStageType type, object args = null)
    {
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC || UserModel.Instance.AppPlatformType == AppPlatformType.Develop)
        {
            callback?.Invoke(true, args);
            return;
        }
        if (UserModel.Instance.HasPayInfo(PayItemType.SkipAd))
        {
            callback?.Invoke(true, args);
            return;
        }

        // While any proxy plays, the call is dropped: this callback is not invoked and the running
        // play keeps its stored callback.
        if (IsPlaying())
        {
            return;
        }
        if (m_Proxys.Count <= 0)
        {
            Singleton<LogMgr>.Instance.LogWarning("没有可用的广告代理", ModelName);
            callback?.Invoke(false, args);
            return;
        }
        // Stored before a proxy is chosen so the fallback below, or a proxy's deferred Invalid,
        // can reach it.
        m_AdvertisingCallback = callback;
        m_AdvertisingArgs = args;

        IAdProxy selector = null;
        for (int i = 0; i < m_Proxys.Count; i++)
        {
            var item = m_Proxys[i];
            if (item.HasCache())
            {
                selector = item;
                break;
            }
        }

        if (selector != null)
        {
            selector.TryToPlayVideo(type);
        }
        else
        {
            // No proxy has an ad ready, so the caller hears false at once; the load started below
            // may serve the next attempt.
            AnswerPlay(false);
            // 再次发起拉取
            PreLoadAd();
        }
    }

    public bool IsPlaying()
    {
        for (int i = 0; i < m_Proxys.Count; i++)
        {
            if (m_Proxys[i].IsPlaying)
            {
                return true;
            }
        }
        return false;
    }
    void PlayCompleteEventHandler(IEventListener<AdProxyEventType> target, object args)
    {
        // Queued on TimerHeap rather than run inside the proxy's dispatch; by then the proxy has
        // dropped its played ad and cleared m_IsPlaying.
        Singleton<TimerHeap>.Instance.CallLaterForce(PreLoadAd);
        AnswerPlay(true);
    }

    void PlayInvalidEventHandler(IEventListener<AdProxyEventType> target, object args)
    {
        // Any proxy's Invalid lands here, including one from a failed background load; with no
        // pending request AnswerPlay does nothing.
        AnswerPlay(false);
    }

    void PlayCancelEventHandler(IEventListener<AdProxyEventType> target, object args)
    {
        AnswerPlay(false);
    }

    /// <summary>
    /// 回调本次播放结果: the callback is taken off before it runs, so it may ask for the next play
    /// </summary>
    private void AnswerPlay(bool result)
    {
        var callback = m_AdvertisingCallback;
        m_AdvertisingCallback = null;
        callback?.Invoke(result, m_AdvertisingArgs);
    }

    private void CachedEventHandler(IEventListener<AdProxyEventType> target, object args)
    {
        // Re-broadcast with no payload, whichever proxy became ready.
        DispatchEvent(AdModelEventType.Cached, null);
    }

    public override void ClearCacheData()
    {
        base.ClearCacheData();
    }
}
