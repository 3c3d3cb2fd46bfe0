/*
 * Lets the player rename one map actor, found by id through MapManager, after checking the new
 * name. Open stores the id and fills the input with the current name. On PC the confirm button
 * renames at once; on other platforms a video button asks for confirmation, and the rename happens
 * only when the ad finishes successfully. Both paths end in AdvertisingCallback, which checks the
 * name again, fetches the actor again and sets its Name.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
///修改博士名称界面
/// </summary>
public class RenamePanel : Panel
{
    private Text m_TitleText;
    private InputField m_InputText;
    private Text m_DefaultName;
    private GameButton m_CancelBtn;
    private GameButton m_SureBtn;
    private GameButton m_VideoBtn;
    private UnityEngine.GameObject m_BlackBg;
    private UnityEngine.GameObject m_CloseBtn;

    /// <summary>
    /// Id used to look up the actor in MapManager each time. The actor is fetched again on each
    /// step rather than held, and if it is missing, that step does nothing.
    /// </summary>
    private long m_ActorId;//游戏内对于Id
    /// <summary>
    /// Maximum name length in UTF-16 characters, as counted by string.Length. For example, a
    /// 15-character name is rejected.
    /// </summary>
    private const int NameLen = 14;
    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        m_TitleText = opLogicBase.GetComponent<Text>("TitleText");
        m_InputText = opLogicBase.GetComponent<InputField>("InputField");
        m_DefaultName = opLogicBase.GetComponent<Text>("DefaultText");
        m_CancelBtn = opLogicBase.GetComponent<GameButton>("CancelBtn");
        m_SureBtn = opLogicBase.GetComponent<GameButton>("SureBtn");
        m_VideoBtn = opLogicBase.GetComponent<GameButton>("VideoBtn");
        m_BlackBg = opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn = opLogicBase.GetGameObject("CloseBtn");
    }
    public override void Open(object[] args)
    {
        // args[0] must be a boxed long, because unboxing a boxed int would throw. Unlike the
        // reward panel, there is no null guard on args.
        m_ActorId = (long)args[0];//游戏内对象id
        Refresh();
        base.Open(args);
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    private void Refresh()
    {
        RiskerActor actor = Singleton<MapManager>.Instance.GetUnit<RiskerActor>(m_ActorId);
        if (actor != null)
        {
            // The input and the placeholder both start as the current name, and the field takes
            // focus so the player can type at once. If the actor is gone, the input keeps its
            // previous text.
            m_InputText.text = actor.Name;
            m_DefaultName.text = actor.Name;
            m_InputText.ActivateInputField();
        }
        // Only one confirm button is shown. Both buttons route to SureClickHandler, which picks
        // the PC or video path itself.
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC)
        {
            m_SureBtn.gameObject.SetActive(true);
            m_VideoBtn.gameObject.SetActive(false);
        }
        else
        {
            m_SureBtn.gameObject.SetActive(false);
            m_VideoBtn.gameObject.SetActive(true);
        }
    }
    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_CancelBtn.gameObject, "Close_Page").onClick = CloseClickHandler;
        UIEventListener.Get(m_SureBtn.gameObject, "Click_MapDown").onClick = SureClickHandler;
        UIEventListener.Get(m_VideoBtn.gameObject, "Click_MapDown").onClick = SureClickHandler;
        UIEventListener.Get(m_BlackBg, "Close_Page").onClick = CloseClickHandler;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick = CloseClickHandler;
    }
    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        UIEventListener.Get(m_CancelBtn.gameObject, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_SureBtn.gameObject, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_VideoBtn.gameObject, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_BlackBg, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick = null;
    }
    /// <summary>
    /// 确认点击
    /// </summary>
    private void SureClickHandler(PointerEventData eData)
    {
        string name = m_InputText.text;
        #region 判断名字长度
        // The empty check uses StringUtils.GetASCIILen, while the length limit below uses
        // string.Length.
        if (StringUtils.GetASCIILen(name) <= 0)
        {
            Singleton<PopMgr>.Instance.Show(LaMgr.GetLa("StatGame_Pop_NameCanNotEmpty"));
            return;
        }
        if (name.Length > NameLen)
        {
            string desc = LaMgr.GetLa("StatGame_Pop_LengthLimit");
            desc = StringUtils.ReplaceStr(desc, "%value%", NameLen.ToString());
            Singleton<PopMgr>.Instance.Show(desc);
            return;
        }

        #endregion

        RiskerActor actor = Singleton<MapManager>.Instance.GetUnit<RiskerActor>(m_ActorId);
        if (actor == null) return;
        // On PC the rename is applied directly by calling the ad callback with success.
        if (UserModel.Instance.AppPlatformType == AppPlatformType.PC)//pc恢复直接的功能
        {
            AdvertisingCallback(true,null);
        }
        else
        {
            // On other platforms, a video alert shows the old name and the new name in green. Only
            // the alert's sure button starts the ad.
            string alertDesc = LaMgr.GetLa("Rename_Alert_AdDesc");
            alertDesc = StringUtils.ReplaceStr(alertDesc, "%name%", actor.Name);
            alertDesc = StringUtils.ReplaceStr(alertDesc, "%newname%", ColorUtils.SetTextColor(name, UnityEngine.Color.green));
            AlertPanel.Alert(AlertPanelType.Video, alertDesc, UnityEngine.TextAnchor.MiddleCenter).AddSureHandler(AlertSureHandler);
        }

        // The panel closes right after the alert is shown, before any ad plays. The rename itself
        // happens later, in AdvertisingCallback.
        CloseClickHandler(null);
    }
    
    private void AlertSureHandler(object[] args)
    {
        AdModel.Instance.PlayVideo(AdvertisingCallback, AdStageType.Rename, null);
    }

    private void AdvertisingCallback(bool result, object args)
    {
        if (result)
        {
            // The checks repeat because this also runs when the ad ends, possibly after the actor
            // or the input has changed. A failed ad, where result is false, leaves the name
            // untouched.
            string name = m_InputText.text;
            #region 判断名字长度
            if (StringUtils.GetASCIILen(name) <= 0)
            {
                Singleton<PopMgr>.Instance.Show(LaMgr.GetLa("StatGame_Pop_NameCanNotEmpty"));
                return;
            }
            if (name.Length > NameLen)
            {
                string desc = LaMgr.GetLa("StatGame_Pop_LengthLimit");
                desc = StringUtils.ReplaceStr(desc, "%value%", NameLen.ToString());
                Singleton<PopMgr>.Instance.Show(desc);
                return;
            }
            #endregion
            RiskerActor actor = Singleton<MapManager>.Instance.GetUnit<RiskerActor>(m_ActorId);
            if (actor == null) return;
            actor.Name = name;
            CloseClickHandler(null);
        }

    }
    /// <summary>
    /// 取消点击
    /// </summary>
    private void CloseClickHandler(PointerEventData eData)
    {
        Singleton<UIManager>.Instance.Close(GetType(), false);
    }
    public override bool IsPauseTime
    {
        get
        {
            return true;
        }
    }
}
