using Newtonsoft.Json;

/// <summary>
/// Public fields are all serialized by Json.NET, so BaseVo.Clone copies every stat into a separate
/// object.
/// </summary>
public class UnitProVo : BaseVo
{
    public int Energy; // 精力
    public int Health; // 健康
    public int Satiation; // 饱腹度
    public int Recreation; // 娱乐度
    public int Happiness; // 幸福度
    public float MoveSpeed; // 移动速度
    public float WorkSpeed; // 工作加速度
    public float ResearchSpeed; // 研究加速度
    public float ShoppingSpeed; // 消费加速度
    public int HpMax; //生命上限
    public int Hp; //生命
    public int Atk; //攻击
    public int Def; //防御
    public float AtkSpeed; //攻速
    public float ViewRange; //视野
    public float AtkRange; //攻击范围
    public float SputterRange; // 飞溅范围
    public int BaseBattleAbility; //基础战力
    public int BattleAbility;//战力
    public int BaseWorkAbility;//基础工作能力
    public int WorkAbility;//工作能力
    public int BaseExploreAbility;//基础挖掘能力
    public int ExploreAbility;//挖掘能力
    public int BaseResearchAbility;//基础研究能力
    public int ResearchAbility;//研究能力
}
