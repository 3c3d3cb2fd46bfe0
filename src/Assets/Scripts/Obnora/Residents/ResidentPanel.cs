/*
 * Each time it opens, it fills a scroll view with one survival row per resident and passes the
 * same residents to the ability info panel. Closing empties the list and hides the info panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// 居民界面: the residents' survival rows and their ability list
/// </summary>
public class ResidentPanel : WindowPanel
{
    private ScrollView<ResidentSurvivalItemSubPanel> m_ScrollView;
    private ResidentAbilityInfoPanel m_AbilityInfoPanel;

    public override void Init(Type uiType)
    {
        base.Init(uiType);
        m_ScrollView = new ScrollView<ResidentSurvivalItemSubPanel>();
        // The ActorItem object serves as the template for each row.
        m_ScrollView.Init(opLogicBase.GetComponent<ScrollRect>("SurvivalView"), opLogicBase.GetGameObject("ActorItem"));
        m_AbilityInfoPanel = new ResidentAbilityInfoPanel();
        m_AbilityInfoPanel.SetDisplayObject(opLogicBase.GetGameObject("AbilityInfo"));
    }

    public override void Open(object[] args = null)
    {
        base.Open(args);
        RiskerModel riskerModel = RiskerModel.Instance;
        // Resident ids are resolved through RiskerModel.GetRisker, which throws for an id missing
        // from its store.
        List<RiskerVo> residents = riskerModel.GetResidentList().Select(riskerModel.GetRisker).ToList();
        // Rows from an earlier opening are removed before the new ones are added.
        m_ScrollView.Clear();
        foreach (var vo in residents)
        {
            m_ScrollView.AddElm(vo);
        }
        m_AbilityInfoPanel.Open(residents);
    }

    public override void Close(bool isDestroy)
    {
        base.Close(isDestroy);
        m_ScrollView.Clear();
        m_AbilityInfoPanel.Hide();
    }
}
