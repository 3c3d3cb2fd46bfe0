/// <summary>
/// Ad outcome event kinds, and a contract for an ad provider that preloads, plays and reports them.
/// </summary>
public enum AdProxyEventType
{
    Complete,
    Cancel,
    Invalid,
    Cached
}


/// <summary>
/// IComparable lets a list of proxies be sorted without a separate comparer.
/// </summary>
public interface IAdProxy : IEventListener<AdProxyEventType>, System.IComparable<IAdProxy>
{
    void Init(Player.AdProxyConfigLO lo);

    void TryToPlayVideo(AdStageType type);
    bool IsPlaying { get; }

    AdStageType AdStageType { get; }
    int Priority { get; }

    bool HasCache();
    void PreLoadAd();
    void Destroy();
}
