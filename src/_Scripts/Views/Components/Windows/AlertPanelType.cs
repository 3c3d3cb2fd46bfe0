/// <summary>
/// Alert panel kinds. Alert is zero and therefore the default.
/// </summary>
public enum AlertPanelType {
    Alert,
    YesOrNo,
    Video,
    Pay
}
