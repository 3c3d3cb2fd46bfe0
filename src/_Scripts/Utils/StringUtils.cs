/// <summary>
/// 字符串工具
/// </summary>
public static class StringUtils
{
    public static string ReplaceStr(string str, string oldValue, string newValue)
    {
        return str.Replace(oldValue, newValue);
    }

    /// <summary>
    /// 字符长度: an ASCII character counts 1, any other 2
    /// </summary>
    public static int GetASCIILen(string str)
    {
        int len = 0;
        foreach (char c in str)
        {
            len += c < 128 ? 1 : 2;
        }
        return len;
    }

    /// <summary>
    /// 简写数值: 1.5K, 2.3M; below a thousand whole (isFloor) or with one decimal; isShowSign puts + before it
    /// </summary>
    public static string GetSimpleValue(float value, bool isFloor, bool isShowSign)
    {
        string str;
        if (value >= 1000000)
        {
            str = (value / 1000000).ToString("0.#") + "M";
        }
        else if (value >= 1000)
        {
            str = (value / 1000).ToString("0.#") + "K";
        }
        else
        {
            str = isFloor ? UnityEngine.Mathf.FloorToInt(value).ToString() : value.ToString("0.#");
        }
        return isShowSign && value > 0 ? "+" + str : str;
    }
}
