using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 角色界面: the name and level of the actor of the id it is opened with
/// </summary>
public class ActorPanel : Panel
{
    private GameObject m_CloseBg;
    private GameObject m_CloseBtn;
    private Text m_NameText;
    private Text m_LevelText;

    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        m_CloseBg = opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn = opLogicBase.GetGameObject("CloseBtn");
        m_NameText = opLogicBase.GetComponent<Text>("NameText");
        m_LevelText = opLogicBase.GetComponent<Text>("LevelText");
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        ResidentActor actor = Singleton<MapManager>.Instance.GetUnit<ResidentActor>((long)args[0]);
        if (actor != null)
        {
            m_NameText.text = actor.Name;
            m_LevelText.text = actor.Level.ToString();
        }
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_CloseBg, "Close_Page").onClick = CloseClickHandler;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = CloseClickHandler;
    }

    protected override void RemoveEvent()
    {
        UIEventListener.Get(m_CloseBg, "Close_Page").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = null;
        base.RemoveEvent();
    }

    private void CloseClickHandler(PointerEventData pData)
    {
        Singleton<UIManager>.Instance.Close(GetType(), false);
    }

    public override bool IsPauseTime
    {
        get { return true; }
    }
}
