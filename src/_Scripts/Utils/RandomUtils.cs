using System.Runtime.CompilerServices;

/// <summary>
/// 随机工具
/// </summary>
public static class RandomUtils
{
    private static readonly System.Random s_Random = new System.Random();
    /// <summary>
    /// Keys are held only as long as their items live. The same objects sorted again keep their
    /// order.
    /// </summary>
    private static readonly ConditionalWeakTable<object, object> s_Keys = new ConditionalWeakTable<object, object>();

    /// <summary>
    /// 随机排序, for List.Sort: each item draws one random key that it keeps, so a sort sees a consistent order
    /// </summary>
    public static int RandomSort<T>(T a, T b) where T : class
    {
        return Equals(a, b) ? 0 : Key(a).CompareTo(Key(b));
    }

    private static int Key(object item)
    {
        // The key is stored boxed, so the cast unboxes it. Two items may draw the same key and
        // then compare as 0.
        return (int)s_Keys.GetValue(item, key => s_Random.Next());
    }
}
