/*
 * Shows one button per purchasable item and turns a click into a store purchase. Init finds a
 * child object named after each PayItemType except Invalid. AddEvent binds a click on each of them
 * to BuyItem, and RemoveEvent clears those bindings. The purchase callback records an analytics
 * event for success or failure. On success it also records the item in UserModel, and either way
 * it shows a localized popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 商店: one button per PayItemType, bought through the pay store's billing
/// </summary>
public class PayStorePanel : WindowPanel
{
    private readonly Dictionary<PayItemType, GameObject> m_ItemGos = new Dictionary<PayItemType, GameObject>();

    public override void Init(Type uiType)
    {
        base.Init(uiType);
        foreach (PayItemType type in Enum.GetValues(typeof(PayItemType)))
        {
            if (type != PayItemType.Invalid)
            {
                m_ItemGos[type] = opLogicBase.GetGameObject(type.ToString());
            }
        }
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        foreach (var item in m_ItemGos)
        {
            PayItemType type = item.Key;
            // Each lambda captures the type of its own entry, so a click buys the item whose
            // object was clicked.
            UIEventListener.Get(item.Value, "Click_MapDown").onClick = eData => BuyItem(type);
        }
    }

    protected override void RemoveEvent()
    {
        foreach (var item in m_ItemGos)
        {
            UIEventListener.Get(item.Value, "Click_MapDown").onClick = null;
        }
        base.RemoveEvent();
    }

    private void BuyItem(PayItemType type)
    {
        NetRecordModel.Instance.RecordEvent(AnalyzeEventType.AskToPayItem);
        Billing.Store.Purchase(type.ToString(), isPaid => PayResultHandler(type, isPaid));
    }

    /// <summary>
    /// AddPayInfo on success also saves the user file and dispatches PayInfoUpdate.
    /// </summary>
    private void PayResultHandler(PayItemType type, bool isPaid)
    {
        if (isPaid)
        {
            NetRecordModel.Instance.RecordEvent(AnalyzeEventType.PayItemSucceed);
            UserModel.Instance.AddPayInfo(type);
            Singleton<PopMgr>.Instance.Show(LaMgr.GetLa("PayStorePanel_PaySucceed"));
        }
        else
        {
            NetRecordModel.Instance.RecordEvent(AnalyzeEventType.PayItemFailed);
            Singleton<PopMgr>.Instance.Show(LaMgr.GetLa("PayStorePanel_PayFailed"));
        }
    }
}
