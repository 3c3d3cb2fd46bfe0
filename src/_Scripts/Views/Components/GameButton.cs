using UnityEngine;

/// <summary>
/// 按钮: a view's button; it is switched off while the button may not be used
/// </summary>
public class GameButton : MonoBehaviour
{
}
