/*
 * Lists residents in a scroll view and sorts them when one of eight column headers is clicked.
 * Init binds each header to a property type and to the shared TagClickHandler, and Open fills the
 * view from the given list. A click advances that header's sort direction, then UpdateSorting
 * reorders the resident list, resets every other header to unsorted and rebuilds the scroll view.
 * Hide resets all headers and empties the view.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ResidentAbilityInfoPanel : SubPanel
{
    /// <summary>
    /// 属性排序选项
    /// </summary>
    private ResidentTitleSortItem m_NameTitle;
    private ResidentTitleSortItem m_LevelTitle;
    private ResidentTitleSortItem m_BattleAbilityTitle;
    private ResidentTitleSortItem m_ExploreAbilityTitle;
    private ResidentTitleSortItem m_WorkAbilityTitle;
    private ResidentTitleSortItem m_ResearchAbilityTitle;
    private ResidentTitleSortItem m_GoldTitle;
    private ResidentTitleSortItem m_StateTitle;

    private ScrollView<ResidentAbilityItemSubPanel> m_ScrollView;
    /// <summary>
    /// Holds the same list object passed to Open, not a copy, so sorting reorders the caller's list
    /// in place.
    /// </summary>
    private List<RiskerVo> m_Residents = new List<RiskerVo>();

    /// <summary>
    /// All eight headers in column order. UpdateOtherTagState walks this list to reset the headers
    /// that are not being sorted.
    /// </summary>
    private List<ResidentTitleSortItem> m_TagItems = new List<ResidentTitleSortItem>();

    protected override void Init()
    {
        base.Init();
        m_NameTitle = new ResidentTitleSortItem();
        m_LevelTitle = new ResidentTitleSortItem();
        m_BattleAbilityTitle = new ResidentTitleSortItem();
        m_ExploreAbilityTitle = new ResidentTitleSortItem();
        m_WorkAbilityTitle = new ResidentTitleSortItem();
        m_ResearchAbilityTitle = new ResidentTitleSortItem();
        m_GoldTitle = new ResidentTitleSortItem();
        m_StateTitle = new ResidentTitleSortItem();
        m_NameTitle.SetDisplayObject(opLogicBase.GetGameObject("NameTitle"));
        m_LevelTitle.SetDisplayObject(opLogicBase.GetGameObject("LevelTitle"));
        m_BattleAbilityTitle.SetDisplayObject(opLogicBase.GetGameObject("BattleAbilityTitle"));
        m_ExploreAbilityTitle.SetDisplayObject(opLogicBase.GetGameObject("ExploreAbilityTitle"));
        m_WorkAbilityTitle.SetDisplayObject(opLogicBase.GetGameObject("WorkAbilityTitle"));
        m_ResearchAbilityTitle.SetDisplayObject(opLogicBase.GetGameObject("ResearchAbilityTitle"));
        m_GoldTitle.SetDisplayObject(opLogicBase.GetGameObject("GoldTitle"));
        m_StateTitle.SetDisplayObject(opLogicBase.GetGameObject("StateTitle"));

        System.Action<ResidentTitleSortItem> action = TagClickHandler;
        // The name header is bound to TitlePropertyType.Id, so clicking it sorts residents by Id.
        m_NameTitle.Open(TitlePropertyType.Id, action);
        m_LevelTitle.Open(TitlePropertyType.Level, action);
        m_BattleAbilityTitle.Open(TitlePropertyType.BattleAbility, action);
        m_ExploreAbilityTitle.Open(TitlePropertyType.ExploreAbility, action);
        m_WorkAbilityTitle.Open(TitlePropertyType.WorkAbility, action);
        m_ResearchAbilityTitle.Open(TitlePropertyType.ResearchAbility, action);
        m_GoldTitle.Open(TitlePropertyType.Gold, action);
        m_StateTitle.Open(TitlePropertyType.State, action);

        m_TagItems.Add(m_NameTitle);
        m_TagItems.Add(m_LevelTitle);
        m_TagItems.Add(m_BattleAbilityTitle);
        m_TagItems.Add(m_ExploreAbilityTitle);
        m_TagItems.Add(m_WorkAbilityTitle);
        m_TagItems.Add(m_ResearchAbilityTitle);
        m_TagItems.Add(m_GoldTitle);
        m_TagItems.Add(m_StateTitle);

        ScrollRect scrollView = opLogicBase.GetComponent<ScrollRect>("ScrollView");
        GameObject actorInfoGo = opLogicBase.GetGameObject("ActorInfo");
        m_ScrollView = new ScrollView<ResidentAbilityItemSubPanel>();
        m_ScrollView.Init(scrollView, actorInfoGo, null, -1);
    }

    public override void Open(params object[] arg)
    {
        // arg[0] must be a List<RiskerVo>. Each Open replaces the list and rebuilds the view from
        // scratch in the list's given order. Header states are not reset here, only in Hide.
        m_Residents = (List<RiskerVo>)arg[0];
        base.Open(arg);

        m_ScrollView.Clear();
        for (int i = 0; i < m_Residents.Count; i++)
        {
            m_ScrollView.AddElm(m_Residents[i]);
        }
    }

    private void UpdateSorting(TitlePropertyType propertyType, TitleSortingType sortingType)
    {
        // Every case materialises a new list with ToList before m_Residents is cleared; a lazy
        // query would otherwise read from the list being emptied. OrderBy is stable, so residents
        // with equal keys keep their previous relative order. For example, sorting by Gold after
        // Level keeps equal-gold residents in level order.
        List<RiskerVo> resultList = null;
        switch (sortingType)
        {
            case TitleSortingType.Upper:
                switch (propertyType)
                {
                    case TitlePropertyType.Id:
                        resultList = m_Residents.OrderBy(e => e.Id).ToList();
                        break;
                    case TitlePropertyType.Level:
                        resultList = m_Residents.OrderBy(e => e.Level).ToList();
                        break;
                    case TitlePropertyType.BattleAbility:
                        resultList = m_Residents.OrderBy(e => e.ProVo.BattleAbility).ToList();
                        break;
                    case TitlePropertyType.ExploreAbility:
                        resultList = m_Residents.OrderBy(e => e.ProVo.ExploreAbility).ToList();
                        break;
                    case TitlePropertyType.WorkAbility:
                        resultList = m_Residents.OrderBy(e => e.ProVo.WorkAbility).ToList();
                        break;
                    case TitlePropertyType.ResearchAbility:
                        resultList = m_Residents.OrderBy(e => e.ProVo.ResearchAbility).ToList();
                        break;
                    case TitlePropertyType.Gold:
                        resultList = m_Residents.OrderBy(e => e.Gold).ToList();
                        break;
                    case TitlePropertyType.State:
                        resultList = m_Residents.OrderBy(e => e.IdeaType).ToList();
                        break;
                }
                break;
            case TitleSortingType.Lower:
                switch (propertyType)
                {
                    case TitlePropertyType.Id:
                        resultList = m_Residents.OrderByDescending(e => e.Id).ToList();
                        break;
                    case TitlePropertyType.Level:
                        resultList = m_Residents.OrderByDescending(e => e.Level).ToList();
                        break;
                    case TitlePropertyType.BattleAbility:
                        resultList = m_Residents.OrderByDescending(e => e.ProVo.BattleAbility).ToList();
                        break;
                    case TitlePropertyType.ExploreAbility:
                        resultList = m_Residents.OrderByDescending(e => e.ProVo.ExploreAbility).ToList();
                        break;
                    case TitlePropertyType.WorkAbility:
                        resultList = m_Residents.OrderByDescending(e => e.ProVo.WorkAbility).ToList();
                        break;
                    case TitlePropertyType.ResearchAbility:
                        resultList = m_Residents.OrderByDescending(e => e.ProVo.ResearchAbility).ToList();
                        break;
                    case TitlePropertyType.Gold:
                        resultList = m_Residents.OrderByDescending(e => e.Gold).ToList();
                        break;
                    case TitlePropertyType.State:
                        resultList = m_Residents.OrderByDescending(e => e.IdeaType).ToList();
                        break;
                }
                break;
        }
        // resultList stays null for Normal or for an unmatched property. The order is then left as
        // it is, while the headers and the view are still refreshed.
        if (resultList != null)
        {
            m_Residents.Clear();
            m_Residents.AddRange(resultList);
        }
        // Resets the other headers, so only one column shows a direction at a time.
        UpdateOtherTagState(propertyType);
        m_ScrollView.Clear();
        for (int i = 0; i < m_Residents.Count; i++)
        {
            m_ScrollView.AddElm(m_Residents[i]);
        }
    }

    private void UpdateOtherTagState(TitlePropertyType propertyType)
    {
        for (int i = 0; i < m_TagItems.Count; i++)
        {
            if (m_TagItems[i].PropertyType != propertyType)
            {
                m_TagItems[i].SortingType = TitleSortingType.Normal;
            }
        }
    }

    private void TagClickHandler(ResidentTitleSortItem item)
    {
        // Cycles Normal to Upper to Lower and back to Upper. A header returns to Normal only when
        // another header is clicked or the panel hides. For example, clicking Level twice gives
        // ascending and then descending; clicking Gold next sorts by gold ascending and resets
        // Level.
        switch (item.SortingType)
        {
            case TitleSortingType.Normal:
                item.SortingType = TitleSortingType.Upper;
                break;
            case TitleSortingType.Upper:
                item.SortingType = TitleSortingType.Lower;
                break;
            case TitleSortingType.Lower:
                item.SortingType = TitleSortingType.Upper;
                break;
        }
        UpdateSorting(item.PropertyType, item.SortingType);
    }

    public override void Hide()
    {
        // Null matches none of the eight headers, so every header is reset, while the resident
        // list keeps its last sorted order.
        UpdateOtherTagState(TitlePropertyType.Null);
        m_ScrollView.Clear();
        base.Hide();
    }
}
