/// <summary>
/// Shared state and event plumbing for ad proxies. Subclasses report SDK results through CallEvent,
/// which schedules the matching Call method on TimerHeap instead of running it inline. CallComplete
/// and CallCancel close the loading mask, resume updates and music, clear m_IsPlaying and dispatch
/// to listeners such as AdModel. CallInvalid only logs, clears the flag and dispatches. Proxies
/// order by ascending config Priority.
/// </summary>
public class BaseAdProxy : EventListener<AdProxyEventType>, IAdProxy, System.IComparable<IAdProxy>
{
    /// <summary>
    /// Set by Init; Priority and the CallInvalid warning read it, so Init must run before sorting
    /// or any event.
    /// </summary>
    protected Player.AdProxyConfigLO m_Lo;
    protected bool m_IsPlaying;
    protected bool m_IsInit;
    protected AdStageType m_AdStageType;

    public virtual void Init(Player.AdProxyConfigLO lo)
    {
        m_IsInit = true;
        m_Lo = lo;
    }
    public virtual bool HasCache()
    {
        return false;
    }
    public virtual void PreLoadAd()
    {

    }

    /// <summary>
    /// Does no checks; the SDK proxies validate init, loading and cache first and call this only
    /// when a show follows.
    /// </summary>
    public virtual void TryToPlayVideo(AdStageType type)
    {
        m_AdStageType = type;
        m_IsPlaying = true;
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.TryToPlayVideo);
    }

    /// <summary>
    /// Values outside the four handled cases are ignored.
    /// </summary>
    protected virtual void CallEvent(AdProxyEventType eType)
    {
        switch (eType)
        {
            case AdProxyEventType.Cached:
                Singleton<TimerHeap>.Instance.CallLaterForce(CallCached);
                break;
            case AdProxyEventType.Cancel:
                Singleton<TimerHeap>.Instance.CallLaterForce(CallCancel);
                break;
            case AdProxyEventType.Complete:
                Singleton<TimerHeap>.Instance.CallLaterForce(CallComplete);
                break;
            case AdProxyEventType.Invalid:
                Singleton<TimerHeap>.Instance.CallLaterForce(CallInvalid);
                break;
        }
    }
    protected virtual void CallCached()
    {
        DispatchEvent(AdProxyEventType.Cached, null);
    }
    protected virtual void CallComplete()
    {
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.ShowVideoComplete);
        Singleton<UIManager>.Instance.Close(typeof(LoadingMaskPanel));
        m_IsPlaying = false;
        // Updates resume only when UIManager.IsPauseTime is false.
        if (!Singleton<UIManager>.Instance.IsPauseTime())
        {
            Singleton<UpdateManager>.Instance.Resume();
        }
        Singleton<AudioManager>.Instance.ResumeBgm();
        DispatchEvent(AdProxyEventType.Complete, this);
        // After the result, Cached is dispatched as well, which AdModel re-broadcasts.
        CallCached();
    }

    /// <summary>
    /// Unlike CallCancel, leaves the loading mask, update loop and music untouched.
    /// </summary>
    protected virtual void CallInvalid()
    {
        Singleton<LogMgr>.Instance.LogWarning("播放广告无效", m_Lo.PlatformType.ToString(), m_Lo.Parser);
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.NoneVideo);
        m_IsPlaying = false;
        DispatchEvent(AdProxyEventType.Invalid, this);
    }

    protected virtual void CallCancel()
    {
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.ShowVideoFailed);
        Singleton<UIManager>.Instance.Close(typeof(LoadingMaskPanel));
        m_IsPlaying = false;
        if (!Singleton<UIManager>.Instance.IsPauseTime())
        {
            Singleton<UpdateManager>.Instance.Resume();
        }
        Singleton<AudioManager>.Instance.ResumeBgm();
        DispatchEvent(AdProxyEventType.Cancel, this);
        CallCached();
    }

    public virtual bool IsPlaying
    {
        get
        {
            return m_IsPlaying;
        }
    }

    public AdStageType AdStageType
    {
        get
        {
            return m_AdStageType;
        }
    }

    public int Priority
    {
        get
        {
            return m_Lo.Priority;
        }
    }

    /// <summary>
    /// Ascending by Priority: 1 against 3 gives -1, so 1 sorts first; equal priorities give 0.
    /// </summary>
    public int CompareTo(IAdProxy other)
    {
        if (Priority > other.Priority)
        {
            return 1;
        }
        else if (Priority < other.Priority)
        {
            return -1;
        }
        return 0;
    }

    public virtual void Destroy()
    {
        m_IsPlaying = false;
    }
}
