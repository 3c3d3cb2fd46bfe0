/*
 * A confirm panel whose text and action depend on the UserFilePanelType passed in. Confirming in
 * Save mode writes every model to the user file and shows a notice, and in any mode it then closes
 * the panel.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 存档界面: Save writes the user file
/// </summary>
public class UserFilePanel : WindowPanel
{
    private GameButton m_SureBtn;
    private Text m_InfoText;
    private UserFilePanelType m_Type;

    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        m_SureBtn = opLogicBase.GetComponent<GameButton>("SureBtn");
        m_InfoText = opLogicBase.GetComponent<Text>("InfoText");
    }

    public override void Open(object[] args = null)
    {
        if (args != null)
        {
            // Convert.ToInt32 accepts a boxed int or enum value; with no args the type from the
            // previous opening stays.
            m_Type = (UserFilePanelType)System.Convert.ToInt32(args[0]);
        }
        // For Save this looks up UserFilePanel_SaveDesc; LaMgr returns the key itself when its
        // table lacks it.
        m_InfoText.text = LaMgr.GetLa("UserFilePanel_" + m_Type + "Desc");
        base.Open(args);
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_SureBtn.gameObject, "Click_MapDown").onClick = SureClickHandler;
    }

    protected override void RemoveEvent()
    {
        UIEventListener.Get(m_SureBtn.gameObject, "Click_MapDown").onClick = null;
        base.RemoveEvent();
    }

    private void SureClickHandler(PointerEventData pData)
    {
        if (m_Type == UserFilePanelType.Save)
        {
            Singleton<ModelManager>.Instance.SaveModelCacheData();
            Singleton<PopMgr>.Instance.Show(LaMgr.GetLa("UserFilePanel_Saved"));
        }
        CloseClickHandler(null);
    }
}
