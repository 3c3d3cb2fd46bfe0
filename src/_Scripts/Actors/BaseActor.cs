/*
 * Wraps an ActorVo as a map unit. The constructor makes a GameObject named after the vo and passes
 * that object's transform to its HpParserRect. Id, Name and both property sets read straight from
 * the vo, so changes made through the actor land in the vo. FixHp clamps HP and refreshes the bar,
 * and IsDead reads HP. Recover releases the bar and destroys the GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 单位基类: a unit on the map, drawn as a GameObject named after it, with its HP bar.
/// The members that no part of the game uses yet stay plain.
/// </summary>
public class BaseActor : IUnit
{
    /// <summary>
    /// Offset passed, with the transform, to HpParserRect.Init.
    /// </summary>
    private static readonly Vector3 HpBarOffset = new Vector3(0, 1, 0);
    protected ActorVo m_Vo;
    private readonly HpParserRect m_HpParser = new HpParserRect();

    public BaseActor(ActorVo vo, HpBarType hpBarType)
    {
        m_Vo = vo;
        // The Name setter renames this object too, so the two names stay equal.
        DisplayObject = new GameObject(vo.Name);
        // Needs DisplayObject's transform, so it must follow the object's creation.
        m_HpParser.Init(this, hpBarType, DisplayObject.transform, HpBarOffset, Color.green);
    }

    /// <summary>
    /// MapManager keys its units by this id.
    /// </summary>
    public long Id
    {
        get { return m_Vo.Id; }
    }

    public GameObject DisplayObject { get; private set; }
    public bool ColliderHandlerEnabled { get; set; }

    public HpParserRect HpParser
    {
        get { return m_HpParser; }
    }

    public Vector3 Position { get; set; }

    public Vector3 LocalPosition
    {
        get { return DisplayObject.transform.localPosition; }
    }

    public Vector3 Rotation { get; set; }
    public Vector2Int IsoPosition { get; private set; }

    public void PlayAction(ActionType action)
    {
    }

    public void PlayAction(ActionType action, System.Action<object[]> triggerHandler, params object[] args)
    {
    }

    public void PlayDeadThenRecover()
    {
    }

    public RangeHandler ViewRangeHandler { get; private set; }
    public RangeHandler AttackRangeHandler { get; private set; }

    public RangeHandler GetRangeHandler(RangeType type)
    {
        return null;
    }

    public bool isCareUnitRemove { get; private set; }

    public void RemoveRangeTarget(IUnit unit)
    {
    }

    public void SavePosition()
    {
    }

    public void UpdateAi()
    {
    }

    public int Layer { get; set; }
    public bool Visible { get; set; }
    public float Scale { get; set; }
    public bool IsRescued { get; set; }
    public DirectionType Direction { get; set; }

    public string Name
    {
        get { return m_Vo.Name; }
        set
        {
            m_Vo.Name = value;
            DisplayObject.name = value;
        }
    }

    public ForceType ForceType { get; private set; }
    public UnitType UnitType { get; private set; }
    public float AttackCooldown { get; set; }

    public UnitProVo BaseProVo
    {
        get { return m_Vo.ProVo; }
    }

    /// <summary>
    /// BaseProVo and ProVo return the same vo object, so a change made through either one shows
    /// through both.
    /// </summary>
    public UnitProVo ProVo
    {
        get { return m_Vo.ProVo; }
    }

    public BaseVo BaseUnitVo
    {
        get { return m_Vo; }
    }

    public void DoAttack(IUnit target)
    {
    }

    /// <summary>
    /// 加减血量, kept within 0..HpMax, and shown on the HP bar
    /// </summary>
    public void FixHp(int value)
    {
        // With HpMax 50, Hp 30 and FixHp(-40) gives 0, and Hp 30 and FixHp(+30) gives 50;
        // Math.Clamp throws if HpMax is below 0.
        ProVo.Hp = System.Math.Clamp(ProVo.Hp + value, 0, ProVo.HpMax);
        m_HpParser.UpdateHpInfo(this, false);
    }

    public void AddBattleRelation(long id)
    {
    }

    public void RemoveBattleRelation(long id)
    {
    }

    public List<long> GetBattleRelations(ForceType type)
    {
        return null;
    }

    public void ClearBattleRelations()
    {
    }

    public float PathDistance { get; set; }

    public bool IsDead
    {
        // FixHp never takes Hp below 0, so after it this is true exactly at 0.
        get { return ProVo.Hp <= 0; }
    }

    public int BattleIndex { get; set; }
    public string KeyCode { get; private set; }

    public void Impl()
    {
    }

    public void Recover()
    {
        // Bar first, then the GameObject; MapManager.Clear calls this for each unit.
        m_HpParser.Recover();
        Object.Destroy(DisplayObject);
    }
}
