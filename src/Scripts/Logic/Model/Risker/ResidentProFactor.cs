/// <summary>
/// 居民属性系数
/// </summary>
public class ResidentProFactor
{
}
