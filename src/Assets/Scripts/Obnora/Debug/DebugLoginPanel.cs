/*
 * Gates the debug panel behind a typed passphrase. Open clears the input. Pressing the login
 * button compares the text with a fixed string, opens DebugPanel as a pop panel only on an exact
 * match, and closes this panel in either case. The background area and close button close it
 * without any check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DebugLoginPanel : Panel
{
    private GameObject m_CloseBg;
    private GameObject m_CloseBtn;
    private GameButton m_SureBtn;
    private InputField m_InputText;
   
    public override void Init(System.Type uiType)
    {
        base.Init(uiType);

        m_CloseBg = opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn = opLogicBase.GetGameObject("CloseBtn");
        m_SureBtn = opLogicBase.GetComponent<GameButton>("LoginBtn");

        m_InputText = opLogicBase.GetComponent<InputField>("InputField");
      
      
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        // Clearing on each Open keeps an earlier entry from being resubmitted.
        m_InputText.text = "";
    }

    public override void Close(bool isDestroy)
    {
        base.Close(isDestroy);
        
    }

    protected override void AddEvent()
    {
        base.AddEvent();
    
        UIEventListener.Get(m_CloseBg, "Click_MapDown").onClick = CloseClickHandler;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick = CloseClickHandler;
        UIEventListener.Get(m_SureBtn.gameObject, "Click_MapDown").onClick = TryToLoginHandler;

    }

    protected override void RemoveEvent()
    {
        UIEventListener.Get(m_CloseBg, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_SureBtn.gameObject, "Click_MapDown").onClick = null;
        base.RemoveEvent();
    }

   

    private void CloseClickHandler(PointerEventData pData)
    {
        Singleton<UIManager>.Instance.Close(this.GetType(), false);
    }


    private void TryToLoginHandler(PointerEventData pData)
    {
        // string.Equals is ordinal and case-sensitive, so extra spaces or a different letter case
        // fail the match.
        if (m_InputText.text.Equals("678678gogo"))
        {
            Singleton<UIManager>.Instance.Open(typeof(DebugPanel), LayerType.PopPanel);
        }
        // Runs on both outcomes, so a wrong entry just closes the panel with no message.
        CloseClickHandler(null);
    }
}
