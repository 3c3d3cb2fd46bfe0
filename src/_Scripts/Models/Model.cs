/// <summary>
/// 仓库基类: one instance per model, registered with ModelManager
/// </summary>
public class Model<T, E> : EventListener<E>, IModel where T : Model<T, E>, new()
{
    /// <summary>
    /// The shared instance comes from Singleton&lt;T&gt;.
    /// </summary>
    public static T Instance
    {
        get { return Singleton<T>.Instance; }
    }

    public Model()
    {
        // Each construction registers this instance with ModelManager.
        Singleton<ModelManager>.Instance.AddModel(this);
    }

    public virtual string ModelName
    {
        // Defaults to the class name, e.g. NetRecordModel.
        get { return GetType().Name; }
    }

    public virtual void InitModelCacheData()
    {
    }

    public virtual void SaveCacheData()
    {
    }

    public virtual void ClearCacheData()
    {
    }
}
