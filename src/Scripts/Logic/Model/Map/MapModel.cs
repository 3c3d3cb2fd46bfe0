/// <summary>
/// 地图: the map's parts; a new map takes them from MapPartConfigLO
/// </summary>
public class MapModel : Model<MapModel, MapModelEventType>
{
    private MapVo m_Vo = new MapVo();

    public MapVo MapVo
    {
        get { return m_Vo; }
    }

    public override void InitModelCacheData()
    {
        m_Vo = Singleton<UserCacheManager>.Instance.GetData<MapVo>(ModelName);
        // An empty part list means a new map or a file without this entry, so one part per
        // MapPartConfigLO row is created with that row's type.
        if (m_Vo.MapParts.Count == 0)
        {
            foreach (var item in MapPartConfigLO.Dictionary)
            {
                m_Vo.MapParts.Add(new MapPartVo { Id = item.Key, Type = item.Value.Type });
            }
        }
    }

    public override void SaveCacheData()
    {
        Singleton<UserCacheManager>.Instance.SetData(ModelName, m_Vo);
    }

    /// <summary>
    /// Changes the given part in place; isSave writes every model to the user file, not only this
    /// one.
    /// </summary>
    public void RefreshPart(MapPartVo part, MapPartType type, bool isSave)
    {
        part.Type = type;
        if (isSave)
        {
            Singleton<ModelManager>.Instance.SaveModelCacheData();
        }
    }
}
