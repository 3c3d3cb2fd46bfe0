/*
 * Keeps the wild enemies in a WildEnemyModelVo saved to the user file. Each spawn adds one enemy
 * per WildEnemyConfigLO row, with each stat growing linearly with the day. New enemies go both
 * into the saved list and onto the map.
 */
using System.Collections.Generic;

/// <summary>
/// 野怪: the wild enemies on the map, one of each WildEnemyConfigLO row a spawn, stronger on later days
/// </summary>
public class WildEnemyModel : Model<WildEnemyModel, WildEnemyModelEvent>
{
    private WildEnemyModelVo m_Vo = new WildEnemyModelVo();

    public override void InitModelCacheData()
    {
        m_Vo = Singleton<UserCacheManager>.Instance.GetData<WildEnemyModelVo>(ModelName);
    }

    public override void SaveCacheData()
    {
        Singleton<UserCacheManager>.Instance.SetData(ModelName, m_Vo);
    }

    public List<ActorVo> Enemies
    {
        get { return m_Vo.Enemies; }
    }

    public void SpawnWildEnemy(int day)
    {
        foreach (var lo in WildEnemyConfigLO.Dictionary.Values)
        {
            // Day 1 uses the base values; HpMax 100 with HpMaxPerDay 20 on day 3 gives 140, and
            // the enemy starts at full HP.
            int hpMax = lo.HpMax + lo.HpMaxPerDay * (day - 1);
            var vo = new ActorVo
            {
                Id = m_Vo.NextId++,
                Name = lo.Name,
                Level = day,
                ProVo = new UnitProVo { HpMax = hpMax, Hp = hpMax, Atk = lo.Atk + lo.AtkPerDay * (day - 1), Def = lo.Def + lo.DefPerDay * (day - 1) }
            };
            // Ids come from NextId, which is saved with the enemies, so they keep rising after a
            // reload.
            m_Vo.Enemies.Add(vo);
            Singleton<MapManager>.Instance.AddUnit(new WildEnemyActor(vo));
        }
    }
}
