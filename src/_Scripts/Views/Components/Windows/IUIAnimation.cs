/// <summary>
/// UI open and close animation contract. DoOpen and DoClose take an optional completion callback
/// that is null by default.
/// </summary>
public interface IUIAnimation
{
    bool IsPlayOpenAnimation { get; }
    bool IsPlayCloseAnimation { get; }
    bool IsEnd { get; }
    bool Enabled { get; set; }
    void DoOpen(System.Action callback = null);
    void DoClose(System.Action callback = null);
    void Stop(bool isReset = false);
}
