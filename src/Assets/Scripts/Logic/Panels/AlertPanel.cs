/*
 * A modal popup with four button layouts: Alert has one confirm button, YesOrNo has cancel and
 * confirm, Video has an ad button with a loading state, and Pay has cancel plus a priced pay
 * button. The static Alert helpers close any open AlertPanel and open a new one with args in the
 * order type, info, anchor and pay text. Callers then attach callbacks to the returned instance
 * through AddSureHandler and AddCancelHandler. Each click handler takes the stored callback,
 * clears it, closes the panel and only then invokes the callback. Close also drops both callbacks,
 * so handlers never carry over to the next opening.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class AlertPanel : Panel
{

    /// <summary>
    /// Cell sizes for the button grid; the taller 75-pixel cell is applied only in the Video
    /// layout.
    /// </summary>
    private static readonly Vector2 NormalBtnLayoutSize = new Vector2(160, 48);
    private static readonly Vector2 VideoBtnLayoutSize = new Vector2(160, 75);

    private Text m_TitleText;
    private Text m_InfoText;
    private GameObject m_CancelBtnGo;
    private GameObject m_SureBtnGo;
    private GameObject m_VideoBtnGo;
    private GameObject m_LoadingGo;
    private GameObject m_VideoImageGo;

    private GameObject m_PayBtnGo;
    private Text m_PayBtnText;
    private GameObject m_BlackBg;
    private GameObject m_CloseBtn;

    private GridLayoutGroup m_BtnLayout;

    private AlertPanelType m_Type;
    private string m_InfoStr;
    private string m_PayStr;
    /// <summary>
    /// Alignment for the info text, taken from args[2] on each Open that has args.
    /// </summary>
    private TextAnchor m_TextAnchor = TextAnchor.MiddleCenter;
    private const TextAnchor DefaultTextAnchor = TextAnchor.MiddleCenter;
    /// <summary>
    /// Each callback is stored with the args captured when it was registered, and both are cleared
    /// once used.
    /// </summary>
    private Action<object[]> m_CancelCallback;
    private object[] m_CancelArgs;
    private Action<object[]> m_SureCallback;
    private object[] m_SureArgs;

    public override void Init(Type uiType)
    {
        base.Init(uiType);
        m_TitleText         = opLogicBase.GetComponent<Text>("TitleText");
        m_InfoText          = opLogicBase.GetComponent<Text>("InfoText");
        m_CancelBtnGo       = opLogicBase.GetGameObject("CancelBtn");
        m_SureBtnGo         = opLogicBase.GetGameObject("SureBtn");
        m_VideoBtnGo        = opLogicBase.GetGameObject("VideoBtn");
        m_PayBtnGo          = opLogicBase.GetGameObject("PayBtn");
        m_LoadingGo         = opLogicBase.GetGameObject("LoadingGo");
        m_VideoImageGo      = opLogicBase.GetGameObject("VideoImage");
        m_PayBtnText        = opLogicBase.GetComponent<Text>("PayBtnText");
        m_BlackBg           = opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn          = opLogicBase.GetGameObject("CloseBtn");
        m_BtnLayout         = opLogicBase.GetComponent<GridLayoutGroup>("Btns");
        

    }


    /// <summary>
    /// Convert.ToInt32 accepts either a boxed enum or an int for type and anchor. When args is
    /// null, the previous type, text, anchor and pay text are shown again.
    /// </summary>
    public override void Open(object[] args = null)
    {
        if (args != null)
        {
            m_Type = (AlertPanelType)Convert.ToInt32(args[0]);
            m_InfoStr = (string)args[1];
            m_TextAnchor = (TextAnchor)Convert.ToInt32(args[2]);
            m_PayStr = (string)args[3];
            
        }
        Refresh();
        base.Open(args);
    }

    private void Refresh()
    {
        switch (m_Type)
        {
            case AlertPanelType.Alert:
                m_CancelBtnGo.SetActive(false);
                m_SureBtnGo.SetActive(true);
                m_VideoBtnGo.SetActive(false);
                m_PayBtnGo.SetActive(false);
                m_BtnLayout.cellSize = NormalBtnLayoutSize;
                break;
            case AlertPanelType.YesOrNo:
                m_CancelBtnGo.SetActive(true);
                m_SureBtnGo.SetActive(true);
                m_VideoBtnGo.SetActive(false);
                m_PayBtnGo.SetActive(false);
                m_BtnLayout.cellSize = NormalBtnLayoutSize;
                break;
            case AlertPanelType.Video:
                m_CancelBtnGo.SetActive(false);
                m_SureBtnGo.SetActive(false);
                m_VideoBtnGo.SetActive(true);
                m_PayBtnGo.SetActive(false);
                m_BtnLayout.cellSize = VideoBtnLayoutSize;
                // A cached ad shows the video icon right away. Otherwise the panel subscribes to
                // Cached before starting the preload and shows the loading indicator until
                // VideoCacheCompleteHandler runs.
                if (AdModel.Instance.HasCache())
                {
                    m_VideoImageGo.SetActive(true);
                    m_LoadingGo.SetActive(false);
                }
                else
                {
                    AdModel.Instance.AddEventListener(AdModelEventType.Cached, VideoCacheCompleteHandler);
                    AdModel.Instance.PreLoadAd();
                    m_VideoImageGo.SetActive(false);
                    m_LoadingGo.SetActive(true);
                }
                break;
            case AlertPanelType.Pay:
                m_CancelBtnGo.SetActive(true);
                m_SureBtnGo.SetActive(false);
                m_VideoBtnGo.SetActive(false);
                m_PayBtnGo.SetActive(true);
                // The pay text is only shown in the Pay layout, although Open stores it for every
                // type.
                m_PayBtnText.text = m_PayStr;
                m_BtnLayout.cellSize = NormalBtnLayoutSize;
                break;
            default:
                break;
        }
        // Alignment and info text are applied for every type, including unknown ones that leave
        // the buttons as they were.
        m_InfoText.alignment = m_TextAnchor;
        m_InfoText.text = m_InfoStr;



    }

    /// <summary>
    /// Swaps between the video icon and the loading indicator based on whether an ad is actually
    /// cached when the Cached event fires.
    /// </summary>
    private void VideoCacheCompleteHandler ( IEventListener<AdModelEventType> target, object args )
    {
        if (AdModel.Instance.HasCache())
        {
            m_VideoImageGo.SetActive(true);
            m_LoadingGo.SetActive(false);
        }
        else
        {
            m_VideoImageGo.SetActive(false);
            m_LoadingGo.SetActive(true);
        }
    }

    /// <summary>
    /// Replaces any earlier cancel handler. Since Close clears the callbacks, this must be called
    /// on the instance returned by Alert, after it opens.
    /// </summary>
    public void AddCancelHandler ( Action<object[]> handler, params object[] args )
    {
        m_CancelCallback = handler;
        m_CancelArgs = args;
    }

    public void AddSureHandler ( Action<object[]> handler, params object[] args )
    {
        m_SureCallback = handler;
        m_SureArgs = args;
    }

    /// <summary>
    /// The cancel button, backdrop and close button all cancel, while the pay button shares the
    /// confirm handler, so confirming a payment runs the sure callback.
    /// </summary>
    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_CancelBtnGo, "Close_Page").onClick   = this.CancelClickHandler;
        UIEventListener.Get(m_SureBtnGo, "Click_MapDown").onClick  = this.SureClickHandler;
        UIEventListener.Get(m_VideoBtnGo, "Click_MapDown").onClick = this.VideoClickHandler;
        UIEventListener.Get(m_PayBtnGo, "Click_MapDown").onClick   = this.SureClickHandler;
        UIEventListener.Get(m_BlackBg, "Close_Page").onClick       = this.CancelClickHandler;
        UIEventListener.Get(m_CloseBtn, "Close_Page").onClick      = this.CancelClickHandler;
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        AdModel.Instance.RemoveEventListener(AdModelEventType.Cached, VideoCacheCompleteHandler);
        UIEventListener.Get(m_CancelBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_SureBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_VideoBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_PayBtnGo, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_BlackBg, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick = null;
    }

    public override void Close(bool isDestroy)
    {
        m_SureCallback   = null;
        m_CancelCallback = null;
        base.Close(isDestroy);
    }

    /// <summary>
    /// The callback and its args are copied and cleared before the panel closes, so the callback
    /// runs after closing and cannot fire twice. Without a callback, the panel just closes.
    /// </summary>
    private void CancelClickHandler ( PointerEventData eData )
    {
        if (m_CancelCallback != null )
        {
            var cb           = m_CancelCallback;
            var args         = m_CancelArgs;
            m_CancelCallback = null;
            m_CancelArgs     = null;
            this.CloseClickHandler(null);
            cb(args);
        }
        else
        {
            this.CloseClickHandler(null);
        }
        
    
    }

    private void SureClickHandler(PointerEventData eData)
    {
        if (m_SureCallback != null)
        {
            var cb         = m_SureCallback;
            var args       = m_SureArgs;
            m_SureCallback = null;
            m_SureArgs     = null;

            this.CloseClickHandler(null);
            cb(args);
        }
        else
        {
            this.CloseClickHandler(null);
        }
    }

    /// <summary>
    /// With no cached ad, the click only restarts the preload and keeps the panel open. With a
    /// cached ad, it does not play the video itself; it closes the panel and runs the sure
    /// callback.
    /// </summary>
    private void VideoClickHandler(PointerEventData eData)
    {
        if (!AdModel.Instance.HasCache())
        {
            AdModel.Instance.PreLoadAd();
            return;
        }
        if (m_SureCallback != null)
        {
            var cb         = m_SureCallback;
            var args       = m_SureArgs;
            m_SureCallback = null;
            m_SureArgs     = null;

            this.CloseClickHandler(null);
            cb(args);
        }
        else
        {
            this.CloseClickHandler(null);
        }
    }

    private void CloseClickHandler ( PointerEventData eData )
    {
        Singleton<UIManager>.Instance.Close(GetType(), false);
    }

    /// <summary>
    /// Any open AlertPanel is closed first, so only one is shown at a time. The argument order
    /// matches what Open reads: type, info, anchor, then priceInfo.
    /// </summary>
    public static AlertPanel Alert( AlertPanelType type, string info, string priceInfo, TextAnchor anchor = TextAnchor.MiddleCenter )
    {
        if ( Singleton<UIManager>.Instance.IsOpen(typeof(AlertPanel)))
        {
            Singleton<UIManager>.Instance.Close(typeof(AlertPanel), false);
        }
        return Singleton<UIManager>.Instance.Open(typeof(AlertPanel), LayerType.PopPanel, type, info, anchor, priceInfo) as AlertPanel;
    }

    /// <summary>
    /// Same as the overload above, but passes an empty pay text for layouts with no price button.
    /// </summary>
    public static AlertPanel Alert(AlertPanelType type, string info, TextAnchor anchor = TextAnchor.MiddleCenter)
    {
        if (Singleton<UIManager>.Instance.IsOpen(typeof(AlertPanel)))
        {
            Singleton<UIManager>.Instance.Close(typeof(AlertPanel), false);
        }
        return Singleton<UIManager>.Instance.Open(typeof(AlertPanel), LayerType.PopPanel, type, info, anchor, "") as AlertPanel;
    }

    public override bool IsPauseTime
    {
        get
        {
            return true;
        }
    }
}
