using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 飘字提示: a short message on the UI's top layer, hidden again after a few seconds
/// </summary>
public class PopMgr
{
    private const float ShowTime = 3f;
    private GameObject m_Go;
    private Text m_Text;
    private uint m_TimerId;

    public void Show(string desc)
    {
        // The object is made on the first Show, so UIManager.Init must have run.
        if (m_Go == null)
        {
            m_Go = new GameObject("PopMsg");
            m_Text = m_Go.AddComponent<Text>();
            m_Go.transform.SetParent(Singleton<UIManager>.Instance.GetLayer(LayerType.PopTips));
        }
        m_Text.text = desc;
        m_Go.SetActive(true);
        // The old timer is dropped, so each new message stays its full 3 seconds.
        Singleton<TimerHeap>.Instance.RemoveTimer(m_TimerId);
        m_TimerId = Singleton<TimerHeap>.Instance.CallLaterForce(ShowTime, Hide);
    }

    private void Hide()
    {
        m_TimerId = 0;
        m_Go.SetActive(false);
    }
}
