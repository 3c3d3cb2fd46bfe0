/// <summary>
/// Analytics event keys for game entry, task completion, video ad results and the steps of the
/// payment flow.
/// </summary>
public enum AnalyzeEventType
{
    EntyGame,
    TaskComplete,

    NoneVideo,
    ShowVideoSucceeded,
    ShowVideoFailed,
    ShowVideoCancel,
    ShowVideoComplete,
    TryToPlayVideo,

    InitializePayStart,         //尝试初始化支付程序
    InitializePayComplete,      //初始化支付程序完成
    InitializePayFailed,

    AskToPayItem,
    PayItemSucceed,
    PayItemFailed,
    PayItemInvalid
}
