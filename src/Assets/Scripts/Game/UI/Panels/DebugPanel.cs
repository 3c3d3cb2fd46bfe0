/*
 * Builds a scrollable list of developer cheat buttons and runs the chosen action directly against
 * the game's singleton models. Init looks up the two close targets and creates a ScrollView of
 * DebugItemSubPanel rows, using the ElmBtn object as the row template. Each Open clears the list
 * and refills it with label and Action pairs, and Close clears it again. The actions change shared
 * state in place: they add currency, unlock a random locked map part, spawn wild enemies, copy the
 * save data to the clipboard, or raise resident levels.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

public class DebugPanel : Panel
{
    private GameObject m_CloseBg;
    private GameObject m_CloseBtn;
    private ScrollView<DebugItemSubPanel> m_ScrollView;


    public override void Init(Type uiType)
    {
        base.Init(uiType);
        m_CloseBg = this.opLogicBase.GetGameObject("BackgroundArea");
        m_CloseBtn = this.opLogicBase.GetGameObject("CloseBtn");
        var scrollRect = this.opLogicBase.GetComponent<ScrollRect>("ScrollView");
        var gameObject = this.opLogicBase.GetGameObject("ElmBtn");

        // The scroll view is created once per Init. Open and Close only clear and refill it, so
        // the rows are rebuilt on every Open.
        m_ScrollView = new ScrollView<DebugItemSubPanel>();
        m_ScrollView.Init(scrollRect, gameObject);
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        Refresh();
    }

    private void Refresh()
    {
        // Refresh runs on every Open, so clearing first keeps each action listed once when the
        // panel is reopened.
        m_ScrollView.Clear();
        m_ScrollView.AddElm("加金币加科技", new Action(AddGoldAndResearch));
        m_ScrollView.AddElm("解锁地块", new Action(UnLockRandomPart));
        m_ScrollView.AddElm("创建野怪", new Action(CreateWild));
        m_ScrollView.AddElm("复制存档", new Action(CopyUserFile));
        m_ScrollView.AddElm("角色升级", new Action(ResidentLevelUp));
    }

    #region Debug事件

    private void AddGoldAndResearch()
    {
        // Each click adds 10000 to both gold and research, and repeated clicks accumulate.
        WalletModel.Instance.Gold += 10000;
        WalletModel.Instance.Research += 10000;
    }

    private void UnLockRandomPart()
    {
        var mapVo = MapModel.Instance.MapVo;
        // ToList copies the parts, so the filter below removes entries from a private list and
        // leaves MapVo.MapParts untouched.
        var list = mapVo.MapParts.ToList();
        // Walking backwards keeps the indices of the unvisited entries valid while non-Locked
        // parts are removed.
        for (int i = list.Count-1; i >=0; i--)
        {
            if (list[i].Type != MapPartType.Locked)
            {
                list.RemoveAt(i);
                continue;
            }
        }
        if (list.Count > 0)
        {
            // Sorting with RandomSort shuffles the locked parts, so list[0] is a random one. When
            // no part is Locked, the click does nothing.
            list.Sort(RandomUtils.RandomSort);
            var target = list[0];
            // The part is switched to Enabled first, and MapPartChange is dispatched afterwards so
            // that map model listeners see the new state.
            MapModel.Instance.RefreshPart(target,MapPartType.Enabled,true);
            MapModel.Instance.DispatchEvent(MapModelEventType.MapPartChange, null);
        }
    }

    private void CreateWild()
    {
        var day = UserModel.Instance.PassDay;
        WildEnemyModel.Instance.SpawnWildEnemy(day);
    }


    private void CopyUserFile()
    {
        // The model caches are saved before reading, so the copied bytes reflect the current game
        // rather than an older save.
        Singleton<ModelManager>.Instance.SaveModelCacheData();
        string str = Singleton<UserCacheManager>.Instance.GetFileBytes();
        // A throwaway IMGUI TextEditor puts the string on the system clipboard: OnFocus selects
        // its text and Copy copies it.
        TextEditor textEditor = new TextEditor { text = str };
        textEditor.OnFocus();
        textEditor.Copy();
        Singleton<PopMgr>.Instance.Show("存档已复制到剪贴板.");
    }

    private void ResidentLevelUp()
    {
        List<long> residentList = RiskerModel.Instance.GetResidentList();
        if (residentList != null && residentList.Count > 0)
        {
            for (int i = 0; i < residentList.Count; i++)
            {
                ResidentActor actor = Singleton<MapManager>.Instance.GetUnit<ResidentActor>(residentList[i]);
                // Residents with no actor in MapManager are skipped. The popup below appears even
                // when the list is null or empty.
                if (actor!=null)
                {
                    actor.Level += 1;
                }
            }
        }
        Singleton<PopMgr>.Instance.Show("所有角色等级+1");
    }
    #endregion



    public override void Close(bool isDestroy)
    {
        base.Close(isDestroy);
        m_ScrollView.Clear();
    }

    protected override void AddEvent()
    {
        base.AddEvent();
        UIEventListener.Get(m_CloseBg, "Click_MapDown").onClick = CloseClickHandler;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick = CloseClickHandler;
    }

    protected override void RemoveEvent()
    {
        UIEventListener.Get(m_CloseBg, "Click_MapDown").onClick = null;
        UIEventListener.Get(m_CloseBtn, "Click_MapDown").onClick = null;
        base.RemoveEvent();
    }

    private void CloseClickHandler(PointerEventData pData)
    {
        Singleton<UIManager>.Instance.Close(this.GetType(), false);
    
    }
}
