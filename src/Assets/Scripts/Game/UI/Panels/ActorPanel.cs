using UnityEngine.UI;

/// <summary>
/// 角色界面: the name and level of the actor of the id it is opened with
/// </summary>
public class ActorPanel : WindowPanel
{
    private Text m_NameText;
    private Text m_LevelText;

    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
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
}
