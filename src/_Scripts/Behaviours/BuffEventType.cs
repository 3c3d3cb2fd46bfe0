/// <summary>
/// Each LocalizedPath key sits under UI.Persons.Buff. AnyFriendDie maps to a key ending in
/// AnyFriendDies, not to its own name.
/// </summary>
[LocalizedDescription]
public enum BuffEventParserType {

    [LocalizedPath ("UI.Persons.Buff.Health")]
    Health,

    [LocalizedPath ("UI.Persons.Buff.Energy")]
    Energy,

    [LocalizedPath ("UI.Persons.Buff.Satiation")]
    Satiation,

    [LocalizedPath ("UI.Persons.Buff.Recreation")]
    Recreation,

    [LocalizedPath ("UI.Persons.Buff.Happiness")]
    Happiness,

    [LocalizedPath ("UI.Persons.Buff.AnyFriendDies")]
    AnyFriendDie
}

/// <summary>
/// Values are implicit: five members each for Health, Energy, Satiation and Recreation, then three
/// for Happiness. So AnyFriendDie is 23 and Update is 24.
/// </summary>
public enum BuffEventType {

    //狂暴 健康值为100% 10秒后伤害值翻倍
    Health100,
    //百折不断 健康值为80% 5秒后血量恢复10%
    Health80,
    //神志不清 健康值为60% 5秒后反击时间间隔2秒
    Health60,
    //意识模糊 健康值为40%且比怪物血量低 每3秒固定掉血
    Health40,
    //失血 健康值为0
    Health0,

    //一脸兴奋 精力为100% 4秒后暴击率大幅上升
    Energy100,
    //拼命 精力为80% 4秒后获得效果
    Energy80,
    //手软 精力为60% 4秒后获得效果
    Energy60,
    //倦怠 精力为40% 4秒后获得效果
    Energy40,
    //没力 精力为0
    Energy0,

    //充饥 饱食为100% 6秒后震荡护盾
    Satiation100,
    //咕咕 饱食为80% 6秒后震荡护盾
    Satiation80,
    //饿了 饱食为60% 6秒后震荡护盾
    Satiation60,
    //饥饿 饱食为40% 6秒后震荡护盾
    Satiation40,
    //体力透支 饱食为0
    Satiation0,

    //爽 娱乐为100% 结束后触发暴击马赛
    Recreation100,
    //好棒啊 娱乐为80% 结束后触发暴击马赛
    Recreation80,
    //一般般般 娱乐为60% 结束后触发暴击马赛
    Recreation60,
    //无所谓 娱乐为40% 结束后触发暴击马赛
    Recreation40,
    //无可厚非 娱乐为0
    Recreation0,

    //安心 开心值为100% 30秒后不触发立刻闲置事件
    Happiness100,
    //开心 开心值为5 30秒后不触发立刻闲置事件
    Happiness5,
    //东张西望 开心值为0 起始效果 不触发立刻闲置事件
    Happiness0,

    //闷闷不乐 野怪击杀居民时触发
    AnyFriendDie,

    //自动更新进度
    Update
}
