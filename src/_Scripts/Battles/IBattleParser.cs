/// <summary>
/// Pooled battle contract that raises BattleEventType events. Init takes a config and a parent
/// Transform. Actors then enter and exit by long id and report rally completion. The battle ends
/// through BattleVictory, BattleFail or BattleCancel.
/// </summary>
public interface IBattleParser : IEventListener<BattleEventType>, IPoolInstance
{
    void Init (BattleConfigVo config, UnityEngine.Transform parent);
    /// <summary>
    /// distance defaults to 0 when omitted.
    /// </summary>
    void ActorEntry (long id, float distance = 0);
    /// <summary>
    /// isDead lets one call cover both a death exit and a plain exit.
    /// </summary>
    void ActorExit (long id, bool isDead);

    void ActorRallyDone (long id);

    /// <summary>
    /// 只取敌怪
    /// </summary>
    /// <returns></returns>
    BattleEnemyActor GetAnyValidEnemy ();
    bool IsRallyDone ();
    void RemoveActor (long id);
    void Repatriate ();

    /// <summary>
    /// 战局可能会暂时生命添加 或者移除角色 做到动态调整目标行动队伍
    /// </summary>
    /// <param name="members"></param>
    void ReMakeTeam (System.Collections.Generic.List<long> members);
    void SetEnemyDead (long id);
    void SetFriendDead (long id);
    void BattleVictory ();
    void BattleFail ();
    void BattleCancel ();
    int RemainEventAmount { get; }
    bool HasFighter (long id);
    bool IsFighting (long id);
    float Distance { get; }
    bool IsFocus { get; set; }
    float Progress { get; }
    void AddLog (string info);
    int Index { get; }
    BattleConfigVo Config { get; }
}
