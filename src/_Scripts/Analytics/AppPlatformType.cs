/// <summary>
/// Platform and region keys. Develop and China are each the zero default of their enum.
/// </summary>
public enum AppPlatformType
{
    Develop,
    Android_CN,
    Android_EN,
    IOS_CN,
    IOS_EN,
    PC
}

public enum AppRegionType
{
    China,
    Other
}
