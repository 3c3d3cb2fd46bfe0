/*
 * Fills one resident row. Init finds eight Text children by name. Open takes a RiskerVo as its
 * first argument and writes its name, level, four ProVo abilities, gold and idea state into them.
 */
using UnityEngine.UI;

/// <summary>
/// 居民能力行: a resident's name, level, four abilities, gold and state
/// </summary>
public class ResidentAbilityItemSubPanel : SubPanel
{
    private Text m_NameText;
    private Text m_LevelText;
    private Text m_BattleAbilityText;
    private Text m_ExploreAbilityText;
    private Text m_WorkAbilityText;
    private Text m_ResearchAbilityText;
    private Text m_GoldText;
    private Text m_StateText;

    protected override void Init()
    {
        base.Init();
        // Each lookup is by child name; Open writes to all eight fields, so each must be found.
        m_NameText = opLogicBase.GetComponent<Text>("NameText");
        m_LevelText = opLogicBase.GetComponent<Text>("LevelText");
        m_BattleAbilityText = opLogicBase.GetComponent<Text>("BattleAbilityText");
        m_ExploreAbilityText = opLogicBase.GetComponent<Text>("ExploreAbilityText");
        m_WorkAbilityText = opLogicBase.GetComponent<Text>("WorkAbilityText");
        m_ResearchAbilityText = opLogicBase.GetComponent<Text>("ResearchAbilityText");
        m_GoldText = opLogicBase.GetComponent<Text>("GoldText");
        m_StateText = opLogicBase.GetComponent<Text>("StateText");
    }

    public override void Open(params object[] arg)
    {
        base.Open(arg);
        // Throws when the first argument is missing or is not a RiskerVo.
        RiskerVo vo = (RiskerVo)arg[0];
        m_NameText.text = vo.Name;
        m_LevelText.text = vo.Level.ToString();
        m_BattleAbilityText.text = vo.ProVo.BattleAbility.ToString();
        m_ExploreAbilityText.text = vo.ProVo.ExploreAbility.ToString();
        m_WorkAbilityText.text = vo.ProVo.WorkAbility.ToString();
        m_ResearchAbilityText.text = vo.ProVo.ResearchAbility.ToString();
        m_GoldText.text = vo.Gold.ToString();
        // The state prints as its enum member name.
        m_StateText.text = vo.IdeaType.ToString();
    }
}
