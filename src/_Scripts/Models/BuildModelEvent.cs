/// <summary>
/// Enums for build, bullet, camera, cave, defense, direction, explore, force, gain, game mode,
/// speed, gender, guide and HP bar keys, plus one string constant. Every enum here without explicit
/// values numbers its members from zero in declaration order, so zero is its default.
/// </summary>
public enum BuildModelEventType {

    AddBuild,
    RemoveBuild,
    Dismantle,
    MoveBuild,
    AmountUpdate,
    BuildUnlockUpdate,
    ProduceUnlockUpdate,
    CapacityUpdate,
    AssignUpdate,
    PreviewCostUpdate
}
public enum BuildPageType {
    Null,
    Base,
    Live,
    Produce,
    Shop,
    Defence,
    Other
}
/// <summary>
/// Numbering runs by position from Null = 0, so Road is 2 and Wall is 34. Inserting a member shifts
/// every later value.
/// </summary>
public enum BuildType {
    //底层建筑
    Null,
    Entry,
    Road,
    Dismantle,
    Move,
    Repair,
    //民生方面
    Home,
    Hotel,
    DiningRoom,
    Cure,
    WhoreHouse,
    //商店类
    WeaponShop,
    ArmorShop,
    JewelryShop,
    //游戏类
    Rally,
    Recycle,
    Market,
    Research,
    Recruit,
    //原材料的
    Farm,
    Field,
    //商品类
    FoodFactory,
    MetalFactory,
    DrugFactory,
    AddictionFactory,
    //武器商品类
    WeaponFactory,
    //防具商品类
    ArmorFactory,
    //饰品商品类
    JewelryFactory,
    //工艺类
    ClothFactory,
    GemFactory,
    //娱乐类
    Bar,
    Decorate,

    //洞窟
    Cave,
    // 营地
    Aid,
    // 墙
    Wall,

    ArrowTower,

    GunTower,

    CannonTower
}
public enum BuildUpdateType {

    CapacityUpdate,
    BindWorkerUpdate,
    ExportUpdate,
    ResearchComplete,
    ResearchProgressUpdate,
    HotelConnectionUpdate,
    HpRate,
    CoolTimeStart,
    CoolTimeComplete
}
public enum BulletType {
    Arrow,
    Gun,
    Bomb
}
public enum CameraEventType {
    TransitionStart,
    TransitionComplete
}
public enum CameraStateType {
    Free,
    Lock
}
public enum CaveEnemySpawnEventType {
    Remove
}
public enum CaveModelEventType {
    Start,
    Complete
}
public enum CavePointEventType {
    Box, Enemy, Boss
}
public enum DefenseBuildProType {
    Hp,
    Atk,
    Def,
    Maintain,
    Repair
}
/// <summary>
/// Names overlap BuildType's wall and towers, but the numbers differ: Wall is 1 here and 34 in
/// BuildType. A cast between the two enums therefore does not map Wall to Wall.
/// </summary>
public enum DefenseBuildType {
    Common,
    Wall,
    ArrowTower,
    GunTower,
    CannonTower
}
public enum DefenseModelEventType {
    Upgrade
}
public enum DirectionType {
    RightUp,
    RightDown,
    LeftUp,
    LeftDown
}
public enum ExploreModelEventType {
    Start,
    Complete
}
public enum ExplorePointEventType {
    Box, Enemy, Boss
}
public enum ForceType {
    All,
    Friend,
    Enemy,
    Other
}

/// <summary>
/// A const string is copied into each caller at compile time.
/// </summary>
public static class GPGSIds
{
    public const string achievement_town_mayor = "ACHIEVEMENT_ID_PLACEHOLDER";  // 成就 Town Mayor (city )市镇长
}
public enum GainType {
    Normal,
    Good,
    Bad
}
/// <summary>
/// The PC_ modes follow the four base modes, so PC_Easy is 4, which is Easy plus 4.
/// </summary>
public enum GameModeType
{
    Easy,
    Normal,
    Hard,
    Hell,

    PC_Easy,
    PC_Normal,
    PC_Hard,
    PC_Hell
}
public enum GameSpeedType
{
    Normal,
    X2,
    X5
}
/// <summary>
/// Values are explicit, and UNKNOW = 0 is the default.
/// </summary>
public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2
}
public enum GuideModelEventType {
    Update
}
public enum GuideTargetType
{
    Null,
    UI,
    World
}
public enum HpBarType
{
    Normal,
    UnFlush,
    AlwaysShow,
    AlwaysHide
}
