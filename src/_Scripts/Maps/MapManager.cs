/*
 * Keeps map units by id and parents each unit's GameObject under a Map root made on the first add.
 * Clear recovers every unit and empties the table.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地图管理: the units on the map by id, under the Map root
/// </summary>
public class MapManager
{
    private readonly Dictionary<long, IUnit> m_Units = new Dictionary<long, IUnit>();
    private GameObject m_Root;

    public void AddUnit(IUnit unit)
    {
        if (m_Root == null)
        {
            m_Root = new GameObject("Map");
        }
        unit.DisplayObject.transform.SetParent(m_Root.transform);
        // A unit with an existing id replaces the old entry without recovering it.
        m_Units[unit.Id] = unit;
    }

    public T GetUnit<T>(long id) where T : class, IUnit
    {
        IUnit unit;
        // Null when the id is absent or the unit is not a T.
        return m_Units.TryGetValue(id, out unit) ? unit as T : null;
    }

    public void Clear()
    {
        foreach (var unit in m_Units.Values)
        {
            unit.Recover();
        }
        m_Units.Clear();
    }
}
