public enum PayItemType
{
    /// <summary>
    /// Invalid is 0, so an unset pay item reads as Invalid.
    /// </summary>
    Invalid,    //不存在
    SkipAd,     //消除广告
    DoubleReward,//双倍返还
    MoreOfflineReward//离线增幅
}

public enum PayStorePageType
{
    Common,
    Gem
}

public enum PaySubType
{
    Consumable,      //消耗型
    NonConsumable,   //非消耗型不能多买
    Subscription     //订阅型
}
