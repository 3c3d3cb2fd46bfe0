/*
 * Tints each Graphic on its own object, not on its children, gray while the component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 按钮置灰: greys its button while enabled
/// </summary>
public class BtnGrayFx : MonoBehaviour
{
    private void OnEnable()
    {
        SetColor(Color.gray);
    }

    private void OnDisable()
    {
        // Disabling sets white, not whatever color the graphics had before.
        SetColor(Color.white);
    }

    private void SetColor(Color color)
    {
        foreach (var graphic in gameObject.GetComponents<Graphic>())
        {
            graphic.color = color;
        }
    }
}
