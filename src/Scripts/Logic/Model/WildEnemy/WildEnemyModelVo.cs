/*
 * The wild enemies as ActorVo entries, with an id counter starting at 1000000.
 */
using System.Collections.Generic;

public class WildEnemyModelVo : BaseVo
{
    public List<ActorVo> Enemies = new List<ActorVo>();
    public long NextId = 1000000;
}
