using System.Collections.Generic;
using UnityEngine;
//通用的单位接口, 可放在地图上, 并且可有 ForceType Friend Enemy, 还可以眩晕挨打什么的
public interface IUnit : IPoolInstance
{
    /// <summary>
    /// Other interfaces name units by this long id, such as IBattleParser.ActorEntry and the
    /// sponsor in IBullet.Fire.
    /// </summary>
    long Id { get; }
    GameObject DisplayObject { get; }
    bool ColliderHandlerEnabled { get; set; }
    HpParserRect HpParser { get; }
    Vector3 Position { get; set; }
    Vector3 LocalPosition { get; }
    Vector3 Rotation { get; set; }
    /// <summary>
    /// Integer-valued and read-only, unlike the settable Vector3 Position.
    /// </summary>
    Vector2Int IsoPosition { get; }

    /// <summary>
    /// 指定播放动作
    /// </summary>
    /// <param name="action"></param>
    void PlayAction (ActionType action);

    /// <summary>
    /// 指定播放动作 允许在行为状态中临时挂起执行一些其他动作
    /// </summary>
    /// <param name="action"></param>
    /// <param name="triggerHandler"></param>
    /// <param name="args"></param>
    void PlayAction (ActionType action, System.Action<object[]> triggerHandler, params object[] args);

    /// <summary>
    /// 播放死亡然后复原
    /// </summary>
    void PlayDeadThenRecover ();

    /// <summary>
    /// 对象源的视野范围
    /// </summary>
    RangeHandler ViewRangeHandler { get; }

    /// <summary>
    /// 对象源的攻击范围
    /// </summary>
    /// <value></value>
    RangeHandler AttackRangeHandler { get; }

    /// <summary>
    /// 不同范围类型获取范畴句柄配置器
    /// </summary>
    RangeHandler GetRangeHandler (RangeType type);

    /// <summary>
    /// 是否需要范围察觉目标物体销毁
    /// </summary>
    bool isCareUnitRemove { get; }

    /// <summary>
    /// 释放范围内定义的物体
    /// </summary>
    /// <param name="unit"></param>
    void RemoveRangeTarget (IUnit unit);

    /// <summary>
    /// 使用最后的坐标
    /// </summary>
    void SavePosition ();
    /// <summary>
    /// 更新视野范围敌人执行AI
    /// </summary>
    void UpdateAi ();
    /// <summary>
    /// Layer, Visible, Scale and Direction repeat ISkin members, yet IUnit does not extend ISkin.
    /// </summary>
    int Layer { get; set; }
    bool Visible { get; set; }
    float Scale { get; set; }
    /// <summary>
    /// 招募状态 非野怪
    /// </summary>
    /// <value></value>
    bool IsRescued { get; set; }
    /// <summary>
    /// Takes the four diagonal DirectionType values. RightUp is 0 and so the default.
    /// </summary>
    DirectionType Direction { get; set; }
    string Name { get; set; }

    /// <summary>
    /// Read-only. GetBattleRelations filters by the same enum, in which All is 0.
    /// </summary>
    ForceType ForceType { get; }
    UnitType UnitType { get; }

    /// <summary>
    /// 冷却 控制攻击的态势
    /// </summary>
    /// <value></value>
    float AttackCooldown { get; set; }

    /// <summary>
    /// 基础数据
    /// </summary>
    UnitProVo BaseProVo { get; }

    /// <summary>
    /// 动态数据
    /// </summary>
    UnitProVo ProVo { get; }

    /// <summary>
    /// 数据
    /// </summary>
    /// <value></value>
    BaseVo BaseUnitVo { get; }

    /// <summary>
    /// 执行攻击
    /// </summary>
    /// <param name="target"></param>
    void DoAttack (IUnit target);

    /// <summary>
    /// 值大于0是增加血量，小于0是减少血量 不允许大于最大血量
    /// </summary>
    /// <param name="value"></param>
    void FixHp (int value);

    /// <summary>
    /// 添加用于清除状态的数据类target.id
    /// </summary>
    /// <param name="id"></param>
    void AddBattleRelation (long id);

    /// <summary>
    /// 移除用于清除状态的数据类target.id
    /// </summary>
    /// <param name="id"></param>
    void RemoveBattleRelation (long id);

    /// <summary>
    /// 得到存储数据
    /// </summary>
    /// <param name="type"></param>
    List<long> GetBattleRelations (ForceType type);

    /// <summary>
    /// 强制释放遍历数据
    /// </summary>
    void ClearBattleRelations ();

    /// <summary>
    /// 寻路距离
    /// </summary>
    float PathDistance { get; set; }

    /// <summary>
    /// 死亡状态
    /// </summary>
    bool IsDead { get; }

    /// <summary>
    /// 战局列阵索引
    /// </summary>
    int BattleIndex { get; set; }

    /// <summary>
    /// 存储键
    /// </summary>
    string KeyCode { get; }
}
