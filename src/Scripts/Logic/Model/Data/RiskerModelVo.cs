/*
 * Cloneable container for risker data whose collections start null, with refresh and acceptance
 * counters.
 */
using System.Collections.Generic;

public class RiskerModelVo : BaseVo
{
    public Dictionary<long, RiskerVo> Store;
    public List<long> ResidentList;
    public List<RiskerVo> ImmigrantList;
    public int ImmigrantRefreshDay;
    public float OnceRefreshTime;
    public int TotalAccept;
}
