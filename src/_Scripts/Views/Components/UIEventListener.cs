using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 点击监听: the click listener of an object; a click plays its sound and calls onClick
/// </summary>
public class UIEventListener : MonoBehaviour, IPointerClickHandler
{
    public Action<PointerEventData> onClick;
    private string m_Sound;

    public static UIEventListener Get(GameObject go, string sound)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        listener.m_Sound = sound;
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick == null)
        {
            return;
        }
        Singleton<AudioManager>.Instance.PlaySound(m_Sound);
        onClick(eventData);
    }
}
