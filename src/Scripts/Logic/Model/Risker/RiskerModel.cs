/*
 * Holds the residents loaded from the user file: ResidentList lists their ids and Store maps each
 * id to its RiskerVo. Missing collections are replaced with empty ones on load, so they are not
 * null afterwards. GetRisker throws for an id not in Store.
 */
using System.Collections.Generic;

/// <summary>
/// 居民: the residents, kept in RiskerModelVo
/// </summary>
public class RiskerModel : Model<RiskerModel, RiskerModelEvent>
{
    private RiskerModelVo m_Vo;

    public override void InitModelCacheData()
    {
        m_Vo = Singleton<UserCacheManager>.Instance.GetData<RiskerModelVo>(ModelName);
        m_Vo.Store = m_Vo.Store ?? new Dictionary<long, RiskerVo>();
        m_Vo.ResidentList = m_Vo.ResidentList ?? new List<long>();
        m_Vo.ImmigrantList = m_Vo.ImmigrantList ?? new List<RiskerVo>();
    }

    public override void SaveCacheData()
    {
        Singleton<UserCacheManager>.Instance.SetData(ModelName, m_Vo);
    }

    public List<long> GetResidentList()
    {
        return m_Vo.ResidentList;
    }

    public RiskerVo GetRisker(long id)
    {
        return m_Vo.Store[id];
    }
}
