using UnityEngine.UI;

/// <summary>
/// 文本: the game's text component
/// </summary>
public class AdvancedText : Text
{
}
