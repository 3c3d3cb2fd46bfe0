/// <summary>
/// 仓库类
/// </summary>
public interface IModel {
    /// <summary>
    /// 初始化数据-载入 是强制读取本地数据 操作要慎重
    /// </summary>
    void InitModelCacheData ();
    /// <summary>
    /// 保存缓存数据
    /// </summary>
    void SaveCacheData ();
    /// <summary>
    /// 移除所有缓存数据
    /// </summary>
    void ClearCacheData ();
}
