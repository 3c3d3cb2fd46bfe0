/*
 * Contract for a game character that is also an IUnit and an event source keyed by ActorProType.
 * It groups setup from an ActorVo and skin refresh, buff and nature queries, an item package keyed
 * by integer id, equipped items by ItemType, parabola moves, reward pops and numeric stats.
 * Nothing in the interface forces Init to be called before the other members.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds to IUnit's id, position and combat members, and to AddEventListener and DispatchEvent keyed
/// by ActorProType.
/// </summary>
public interface IActor : IEventListener<ActorProType>, IUnit
{
    void Init (ActorVo vo);
    void UpdateSkin ();
    IdeaHandler IdeaHandler { get; }
    void ChangeActionState (ActionStateType type);
    void ChatPop(string desc, float cd);

    #region Buff 相关
    List<Actor.IdeaParserConfigLO> GetIdeas ();
    #endregion

    #region 包 相关

    ItemVoData GetItemFromPackage (int id);
    int PackageItemAmount { get; }
    /// <summary>
    /// Takes an amount as well as an id, so a check can require a count and not just presence.
    /// GetPackages is keyed by the same int id type.
    /// </summary>
    bool HasItem (int id, int amount);
    void AddItemToPackage (ItemVoData voData);
    void RemoveItemFromPackage (int id, int amount);
    Dictionary<int, ItemVoData> GetPackages ();
    void ClearPackage ();
    #endregion

    #region 装备相关
    ItemVoData GetUsingEquip (ItemType type);
    void DestroyUsingEquip (ItemType type);
    int GetUsingEquipFixPro (ActorProType type);
    #endregion

    #region 天赋相关
    void EquipItem (ItemVoData item);
    List<int> Natures { get; }
    float GetNatureFixProRate (ActorProType type);
    float GetNatureFixRewardRate (RewardType type);
    #endregion

    #region Buff相关

    bool HasBuffTag (string tag);
    bool HasBuffBaseId (int baseId);
    int GetBuffOverlay (int baseId);
    void AddBuff (BuffVo vo, bool isRefreshPro = true);
    void RemoveBuff (BuffParser parser);
    void RemoveBuff (long id);
    void RemoveAllBuffFromTag (string tag);
    void RemoveAllBuffFromBaseId (int baseId);
    int GetBuffFixPro (ActorProType type);
    BuffParser GetBuffParser (string tag);
    /// <summary>
    /// Both parameters are optional; when they are omitted, ActorProType.Null and fillColor = true
    /// are used.
    /// </summary>
    List<string> GetBuffDesc (ActorProType type = ActorProType.Null, bool fillColor = true);
    float GetBuffFixRatePro (ActorProType type);
    void RemoveAllBuffs ();
    #endregion

    #region 范围
    void UpdateRange ();
    #endregion

    #region 生命周期管理
    //当收入背包 或者 因逃跑而战场外的角色
    void FreeActor ();

    //当建筑+召回角色时候锁定角色
    //当逃跑回来时候锁定角色
    void LockActor ();
    #endregion

    //业务
    #region 角色往返工作点的方法

    bool IsValidWorkRect (BuildProxy proxy);
    float GetWorkDistance (BuildProxy proxy);
    /// <summary>
    /// The two parabola calls differ by target: a world Vector3 here, and a long build id in
    /// ParabolaToBuild.
    /// </summary>
    void ParabolaToPosition (Vector3 position);
    void ParabolaToBuild (long buildId);
    #endregion

    #region 奖励弹窗
    void PopReward (RewardPopArgs popArgs);
    int PopRewardLogs ();

    #endregion

    #region 系数属性
    /// <summary>
    /// Level, Exp, Gold and the four needs are read-write here, while TotalExp, the speeds, Atk and
    /// Def are get-only.
    /// </summary>
    int Level { get; set; }
    int Exp { get; set; }
    int TotalExp { get; }
    int Gold { get; set; }
    int Energy { get; set; }
    int Health { get; set; }
    int Satiation { get; set; }
    int Recreation { get; set; }
    int Happiness { get; set; }
    float MoveSpeed { get; }
    float WorkSpeed { get; }
    float ResearchSpeed { get; }
    float ShoppingSpeed { get; }
    int Atk { get; }
    int Def { get; }
    float IdleTime { get; set; }
    long EntryBuildId { get; set; }
    float WorkProgress { get; set; }
    #endregion

    ActionType ActionType { get; }
    IdeaStateType IdeaStateType { get; set; }
    ActionStateType ActionState { get; set; }
    SkinVo GetSkinVo ();
    /// <summary>
    /// The type parameter is constrained to SkinVo subclasses, so callers get a typed skin without
    /// casting.
    /// </summary>
    T GetSkinVo<T> () where T : SkinVo;
}
