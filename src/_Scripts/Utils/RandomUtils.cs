/// <summary>
/// 随机工具
/// </summary>
public static class RandomUtils
{
    private static readonly System.Random s_Random = new System.Random();

    /// <summary>
    /// 随机排序, for List.Sort
    /// </summary>
    public static int RandomSort<T>(T a, T b)
    {
        return Equals(a, b) ? 0 : s_Random.Next(2) * 2 - 1;
    }
}
