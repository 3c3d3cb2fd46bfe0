/*
 * Runs the settings dialog: music and sound toggles, a version line, and save, language and
 * back-to-main buttons whose availability depends on the current stage. Init looks up the widgets,
 * Open fills them through Refresh, and AddEvent wires the clicks plus two UserModel events so the
 * toggle marks follow the model. In the Game stage, saving and returning to the main menu are
 * allowed and changing language is not; in any other stage the reverse holds. Each of those click
 * handlers checks the stage again. Tapping the title four times inside a two-second timer window
 * opens a log console.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SettingPanel : Panel
{
    private Text m_TitleText;

    private GameObject m_CloseBg;
    private GameObject m_CloseBtn;
    private GameObject m_MusicBtnGo;
    private GameObject m_SoundBtnGo;
    private GameObject m_MusicSelectImg;
    private GameObject m_SoundSelectImg;
    private Text m_VersionText;
    private GameButton m_SaveBtn;
    private GameButton m_LanguageBtn;
    private GameButton m_BackToMainBtn;
    private BtnGrayFx m_SaveBtnGrayFx;
    private BtnGrayFx m_LanguageBtnFx;
    private BtnGrayFx m_BackToMainBtnGrayFx;

    private Text m_LanguageBtnText;

    
    /// <summary>
    /// Id of the pending two-second timer for the title tap sequence. A value of 0 means no window
    /// is open.
    /// </summary>
    private uint m_TimerId;
    /// <summary>
    /// Taps counted in the current window. It is reset to 0 when the timer fires, when the console
    /// opens and when the close animation finishes.
    /// </summary>
    private int m_ClickCount;
    /// <summary>
    /// The first tap starts the window and counts as 1, so three more taps must follow before the
    /// timer fires.
    /// </summary>
    private const int ClickMax = 4;


    public override void Init(System.Type uiType)
    {
        base.Init(uiType);
        this.m_TitleText = this.opLogicBase.GetComponent<Text>("TitleText");
        this.m_CloseBg = this.opLogicBase.GetGameObject("BackgroundArea");
        this.m_CloseBtn = this.opLogicBase.GetGameObject("CloseBtn");
        this.m_MusicBtnGo = this.opLogicBase.GetGameObject("MusicInfo");
        this.m_SoundBtnGo = this.opLogicBase.GetGameObject("SoundInfo");
        m_SaveBtn = this.opLogicBase.GetComponent<GameButton>("SaveBtn");
        m_LanguageBtn = this.opLogicBase.GetComponent<GameButton>("LanguageBtn");
        m_BackToMainBtn = this.opLogicBase.GetComponent<GameButton>("BackToMainBtn");

        // The gray effects sit on the same objects as the buttons. Refresh enables the effect on
        // exactly the buttons it disables.
        m_SaveBtnGrayFx = this.opLogicBase.GetComponent<BtnGrayFx>("SaveBtn");
        m_LanguageBtnFx = this.opLogicBase.GetComponent<BtnGrayFx>("LanguageBtn");
        m_BackToMainBtnGrayFx = this.opLogicBase.GetComponent<BtnGrayFx>("BackToMainBtn");
        
        this.m_VersionText = this.opLogicBase.GetComponent<Text>("VersionText");
        m_LanguageBtnText = this.opLogicBase.GetComponent<Text>("LanguageBtnText");
        this.m_MusicSelectImg = this.opLogicBase.GetGameObject("MusicSelectImg");
        this.m_SoundSelectImg = this.opLogicBase.GetGameObject("SoundSelectImg");
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        Refresh();


        // Set after Refresh. For example, version 1.2 with platform type P gives "Version: Beta
        // 1.2(P)".
        m_VersionText.text = "Version: Beta "+ Application.version +"(" + UserModel.Instance.AppPlatformType +")";
    }

    private void Refresh()
    {
        // Toggling .enabled is not the only guard here, because ClickSaveBtnHandler,
        // ClickLanguageBtnHandler and ClickBackToMainBtnHandler repeat this stage test.
        if (Singleton<StageManager>.Instance.CurStageType == StageType.Game)
        {
            m_SaveBtn.enabled = true;
            m_SaveBtnGrayFx.enabled = false;

            m_LanguageBtn.enabled = false;
            m_LanguageBtnFx.enabled = true;

            m_BackToMainBtn.enabled = true;
            m_BackToMainBtnGrayFx.enabled = false;
        }
        else
        {
            m_SaveBtn.enabled = false;
            m_BackToMainBtn.enabled = false;

            m_LanguageBtn.enabled = true;
            m_LanguageBtnFx.enabled = false;
            
            m_SaveBtnGrayFx.enabled = true;
            m_BackToMainBtnGrayFx.enabled = true;
        }
        // Passing null reuses the event handler to sync both check marks with UserModel when the
        // panel opens.
        SoundUpdateHandler(null);
        // The localized template holds a %name% placeholder. It is replaced with the Name of the
        // first LanguageSettingLO whose LanguageType matches LaMgr.LanguageType. If no entry
        // matches, the button text is left unchanged.
        var str = LaMgr.GetLa("SettingPanel_LanguageBtnText");

        Language.LanguageSettingLO lo = null;
        foreach (var item in Language.LanguageSettingLO.Dictionary)
        {
            if (item.Value.LanguageType==LaMgr.LanguageType)
            {
                lo = item.Value;
                break;
            }
        }
        if (lo!=null)
        {
            str = StringUtils.ReplaceStr(str, "%name%",lo.Name);
            m_LanguageBtnText.text = str;
        }
    }

    private void SoundUpdateHandler(IEventListener<UserModelEventType> target, object args = null)
    {
        this.m_MusicSelectImg.SetActive(UserModel.Instance.MusicEnabled);
        this.m_SoundSelectImg.SetActive(UserModel.Instance.SoundEnabled);

    }

    private void ClickMusicBtnHandler(PointerEventData eData)
    {
        // Only flips the model flag. The check mark is redrawn by SoundUpdateHandler, which
        // AddEvent registers for MusicEnabledUpdate.
        UserModel.Instance.MusicEnabled = !UserModel.Instance.MusicEnabled;
    }

    private void ClickSoundBtnHandler(PointerEventData eData)
    {
        UserModel.Instance.SoundEnabled = !UserModel.Instance.SoundEnabled;
    }

    private void ClickSaveBtnHandler(PointerEventData eData)
    {
        if (Singleton<StageManager>.Instance.CurStageType != StageType.Game)return;
        
        // Opens the save slot panel in Save mode, then closes this panel through the same path as
        // the close button.
        Singleton<UIManager>.Instance.Open(typeof(UserFilePanel), LayerType.PopPanel, UserFilePanelType.Save);
        CloseClickHandler(null);
    }


    private void ClickLanguageBtnHandler(PointerEventData eData)
    {
        if (Singleton<StageManager>.Instance.CurStageType == StageType.Game) return;
        Singleton<UIManager>.Instance.Open(typeof(LanguagePanel),LayerType.PopPanel);
    }

    /// <summary>
    /// Trace of the tap sequence: tap 1 sets the count to 1 and starts a 2 s timer, and taps 2 and
    /// 3 raise it to 3. Tap 4 reaches ClickMax, cancels the timer and opens LogConsolePanel. If the
    /// timer fires first, TimerComplete zeroes both values and the next tap starts over.
    /// </summary>
    private void ClickDebugBtnHandler(PointerEventData eData)
    {
        // m_TimerId is unsigned, so <= 0 only matches 0, the no-window state.
        if (m_TimerId <= 0)
        {
            m_ClickCount = 1;
            m_TimerId = Singleton<TimerHeap>.Instance.CallLaterForce(2f, TimerComplete);
        }
        else
        {
            m_ClickCount += 1;
        }

        if (m_ClickCount >= ClickMax)
        {
            ClearTimer();
            m_ClickCount = 0;
            Singleton<UIManager>.Instance.Open(typeof(LogConsolePanel), LayerType.PopPanel);
        }
    }

    private void TimerComplete()
    {
        m_TimerId = 0;
        m_ClickCount = 0;
    }

    /// <summary>
    /// Removes the timer only if one is pending, and zeroes the id so the next title tap opens a
    /// fresh window.
    /// </summary>
    private void ClearTimer()
    {
        if (m_TimerId > 0)
        {
            Singleton<TimerHeap>.Instance.RemoveTimer(m_TimerId);
            m_TimerId = 0;
        }
    }

    private void ClickBackToMainBtnHandler(PointerEventData eData)
    {
        if (Singleton<StageManager>.Instance.CurStageType != StageType.Game) return;
        // The return to the login panel happens only after the player confirms the YesOrNo alert,
        // via SureBackToMainMenu.
        AlertPanel.Alert(AlertPanelType.YesOrNo, LaMgr.GetLa("SettingPanel_BackToMenuAlert"), TextAnchor.MiddleCenter).AddSureHandler(SureBackToMainMenu);
    }

    private void SureBackToMainMenu(object[] args)
    {
        Singleton<GameLogicManager>.Instance.BackToLoginPanel();
    }

    protected override void AddEvent()
    {
        UserModel.Instance.AddEventListener(UserModelEventType.MusicEnabledUpdate, SoundUpdateHandler);
        UserModel.Instance.AddEventListener(UserModelEventType.SoundEnabledUpdate, SoundUpdateHandler);
        UIEventListener.Get(this.m_CloseBg, "Close_Page").onClick = this.CloseClickHandler;
        UIEventListener.Get(this.m_CloseBtn, "Close_Page").onClick = this.CloseClickHandler;
        UIEventListener.Get(this.m_MusicBtnGo, "Click_MapDown").onClick = this.ClickMusicBtnHandler;
        UIEventListener.Get(this.m_SoundBtnGo, "Click_MapDown").onClick = this.ClickSoundBtnHandler;
        UIEventListener.Get(this.m_SaveBtn.gameObject, "Click_MapDown").onClick = this.ClickSaveBtnHandler;
        UIEventListener.Get(this.m_LanguageBtn.gameObject, "Click_MapDown").onClick = this.ClickLanguageBtnHandler;
        UIEventListener.Get(this.m_BackToMainBtn.gameObject, "Click_MapDown").onClick = this.ClickBackToMainBtnHandler;

        UIEventListener.Get(m_TitleText.gameObject, "Click_MapDown").onClick = ClickDebugBtnHandler;
    }
    protected override void RemoveEvent()
    {
        UserModel.Instance.RemoveEventListener(UserModelEventType.MusicEnabledUpdate, SoundUpdateHandler);
        UserModel.Instance.RemoveEventListener(UserModelEventType.SoundEnabledUpdate, SoundUpdateHandler);
        UIEventListener.Get(this.m_CloseBg, "Click_MapDown").onClick = null;
        UIEventListener.Get(this.m_CloseBtn, "Click_MapDown").onClick = null;
        UIEventListener.Get(this.m_MusicBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(this.m_SoundBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(this.m_SaveBtn.gameObject, "Click_MapDown").onClick = null;
        UIEventListener.Get(this.m_LanguageBtn.gameObject, "Click_MapDown").onClick = null;
        UIEventListener.Get(this.m_BackToMainBtn.gameObject, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_TitleText.gameObject, "Click_MapDown").onClick = null;
        base.RemoveEvent();
    }

    private void CloseClickHandler(PointerEventData pData)
    {
        Singleton<UIManager>.Instance.Close(this.GetType(), false);
    }

    /// <summary>
    /// Drops any half-finished tap sequence, so reopening the panel starts counting from zero.
    /// </summary>
    protected override void CloseAnimationDoneHandler()
    {
        m_ClickCount = 0;
        ClearTimer();
        base.CloseAnimationDoneHandler();
    }

    /// <summary>
    /// Returns true for this panel in every state.
    /// </summary>
    public override bool IsPauseTime
    {
        get
        {
            return true;
        }
    }
}
