/*
 * Wraps text in a rich-text color tag built from a color.
 */
using UnityEngine;

/// <summary>
/// 颜色工具
/// </summary>
public static class ColorUtils
{
    /// <summary>
    /// 富文本颜色
    /// </summary>
    public static string SetTextColor(string text, Color color)
    {
        // Each channel is scaled to 0–255, rounded and written as two hex digits, so red gives
        // FF0000; alpha is dropped.
        return string.Format("<color=#{0:X2}{1:X2}{2:X2}>{3}</color>",
            Mathf.RoundToInt(color.r * 255), Mathf.RoundToInt(color.g * 255), Mathf.RoundToInt(color.b * 255), text);
    }
}
