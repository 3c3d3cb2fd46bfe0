/// <summary>
/// Ad proxy with no SDK: PreLoadAd marks it cached after a timer, and TryToPlayVideo completes at
/// once.
/// </summary>
public class DefaultAdProxy:BaseAdProxy
{
    private uint m_TimerId;
    private bool m_IsCached;

    public override bool HasCache()
    {
        return m_IsCached;
    }
    public override void PreLoadAd()
    {
        // A zero m_TimerId means no timer is pending, so repeated preloads schedule only one.
        if (m_TimerId<=0)
        {
            m_TimerId = Singleton<TimerHeap>.Instance.CallLaterForce(2, DelayComplete);
        }
       
    }
    private void DelayComplete()
    {
        m_TimerId = 0;
        m_IsCached = true;
        DispatchEvent(AdProxyEventType.Cached, null);
    }

    public override void TryToPlayVideo(AdStageType type)
    {
        base.TryToPlayVideo(type);
        m_IsCached = false;
        CallComplete();
    }
    public override bool IsPlaying
    {
        get
        {
            return false;
        }
    }
}
