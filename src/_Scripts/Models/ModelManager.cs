using System.Collections.Generic;

/// <summary>
/// 仓库管理: loads the user file into every model, and saves them all into it
/// </summary>
public class ModelManager
{
    private readonly List<IModel> m_Models = new List<IModel>();
    private bool m_IsLoaded;

    /// <summary>
    /// 注册; a model made after the load gets its data at once
    /// </summary>
    public void AddModel(IModel model)
    {
        m_Models.Add(model);
        if (m_IsLoaded)
        {
            // A model made after the load gets its data at once, rather than keeping its defaults.
            model.InitModelCacheData();
        }
    }

    public void InitModelCacheData()
    {
        Singleton<UserCacheManager>.Instance.Load();
        m_IsLoaded = true;
        // This loops over a copy, because a model's init may make another model. That model
        // registers itself, and since m_IsLoaded is already true, it loads inside AddModel.
        foreach (var model in m_Models.ToArray())
        {
            model.InitModelCacheData();
        }
    }

    public void SaveModelCacheData()
    {
        // Every model writes into the cache first, and then the file is written once.
        foreach (var model in m_Models)
        {
            model.SaveCacheData();
        }
        Singleton<UserCacheManager>.Instance.Save();
    }
}
