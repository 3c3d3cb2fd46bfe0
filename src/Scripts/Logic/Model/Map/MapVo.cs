/*
 * A map held as its list of parts, empty when created.
 */
using System.Collections.Generic;

public class MapVo : BaseVo
{
    public List<MapPartVo> MapParts = new List<MapPartVo>();
}
