/// <summary>
/// Complete is 0 and so the default value. Break is 1.
/// </summary>
public enum BehaviourEventType {
    Complete,
    Break
}

/// <summary>
/// Null is 0, and each trailing number comment equals the member's implicit value, from Idle at 1
/// to CaveSpawnEnemyBornThenMoveValid at 58. Inserting a member renumbers all that follow and puts
/// those comments out of step.
/// </summary>
public enum BehaviourType {
    Null,

    //每个行为执行结束都需要切换状态

    Idle,              //1 发呆 每个接入Idea的行为结束需要闲置1s后Use
    MoveToBuild,       //2 移动到Build
    EntryBuild,        //3 进入Build
    ExitBuild,         //4 走出Drive
    InitUpgradeEquip,  //5 初始化升级装备信息
    BuyEquip,          //6 购买装备
    InitBuyUseItem,    //7 初始化购买使用补给品info
    BuyAndUseItem,     //8 购买使用补给品
    InitGoHomeInfo,    //9 初始化要前往的家的信息
    TakeRest,          //10 在家休息
    InitProduceJobInfo,//11 初始化生产建筑信息
    MoveToMaterialBuild,//12 移动到原材料建筑
    EntryMaterialBuild, //13 进入原材料建筑
    ExitMaterialBuild,  //14 走出原材料建筑
    TakeMaterial,       //15 拿原材料
    Produce,            //16 生产
    Stroll,             //17 散步 进入-等待0-3-走出 正常3-5倍时间
    Wait,               //18 按一定规则等待
    WaitFew,            //19 等待 1-2秒
    Wait1S,             //20 等待1S
    ChangeToIdleState,  //21 走完流程切换待机状态
    ToIdleActionState,  //22 不走流程直接切换待机状态
    ToFightActionState, //23 不走流程直接切换战斗状态
    Faint,              //24 昏迷 切换昏迷中状态 结束后切入待机状态
    AttackEnemy,        //25 攻击指定目标

    MoveToViewRangeEnemy,//26 向视野范围内敌人移动
    BattleGoForward,     //27 向视野前移动相等距离

    MoveToBattleRangeEnemy,//28 向需战斗范围内敌人移动

    InitGotoBattle,     //29 初始化前往战场的信息

    WaitTeammate,           //30 等待队友集合
    TeamGo,                //31 队伍前行

    MoveToBattleEntryPosition,//32 向战场入口移动
    EntryBattle,               //33 进入战场
    InitAidInfo,              //34 初始化支援他人信息
    MoveToActor,              //35 移动到指定角色旁边
    CarryActor,               //36 搬起指定角色
    ThrowActorToBuild,        //37 扔出指定角色
    RestAtHome,               //38 原地休息

    MoveToPosition,           //39 移动到坐标
    InitVisitorBusToHotelInfo,//40 初始化游客公交车前往酒店相关信息
    InitVisitorBusLeaveTownInfo,//41 初始化游客公交车前往离开城镇相关信息

    BusUnloadVisitors,             //42 游客下车
    BusVisitorComplete,            //43 游客抵达酒店
    InitVisitorShoppingInfo,       //44 初始化游客随机购物信息
    SetShoppingEnough,             //45 设置采购次数已满
    VisitorShopping,               //46 游客购物
    VisitorRestAtHotel,            //47 游客在酒店里休息
    VisitorEntryBus,               //48 游客上车



    /// <summary>
    /// These groups follow the Defense, Common, Center, Resident order of the ViewRange and
    /// AttackRange amounts in ActorProType.
    /// </summary>
    WildEnemyMoveToViewRangeDefenseBuild,//49 野怪自由行动测试 视野范围内的建筑
    WildEnemyMoveToViewRangeCommonBuild,//50 野怪自由行动测试 视野范围内的建筑
    WildEnemyMoveToViewRangeCenterBuild,//51 野怪自由行动测试 视野范围内的建筑
    WildEnemyMoveToViewRangeResident,//52 野怪自由行动测试 视野范围内的居民

    WildEnemyAttackRangeDefenseBuild,//53 攻击范围内的建筑
    WildEnemyAttackRangeCommonBuild,//54 攻击范围内的建筑
    WildEnemyAttackRangeCenterBuild,//55 攻击范围内的建筑
    WildEnemyAttackRangeResident,//56 攻击范围内的居民

    WildEnemyMoveToCenterBuild,//57 野怪移动到中心建筑


    CaveSpawnEnemyBornThenMoveValid //58 洞窟生成-入场-移动后行动
}
