/// <summary>
/// 时间工具
/// </summary>
public static class TimeUtils
{
    public static float GetHour(float seconds)
    {
        return seconds / 3600f;
    }
}
