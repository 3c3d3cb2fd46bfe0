/*
 * Loads each config table from a JSON text asset under Config/ named after the row class. The rows
 * go into a dictionary keyed by integer id, which is stored in that class's static Dictionary.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 配置表: each table from Config/&lt;class name&gt;, an object of rows by id
/// </summary>
public static class ConfigManager
{
    public static void Load()
    {
        Player.AdProxyConfigLO.Dictionary = Load<Player.AdProxyConfigLO>();
        Language.LanguageSettingLO.Dictionary = Load<Language.LanguageSettingLO>();
        TaskConfigLO.Dictionary = Load<TaskConfigLO>();
        WildEnemyConfigLO.Dictionary = Load<WildEnemyConfigLO>();
        MapPartConfigLO.Dictionary = Load<MapPartConfigLO>();
        ReLoginRewardConfigLO.Dictionary = Load<ReLoginRewardConfigLO>();
    }

    private static Dictionary<int, T> Load<T>()
    {
        // typeof(T).Name drops the namespace, so Player.AdProxyConfigLO loads from
        // Config/AdProxyConfigLO.
        return JsonConvert.DeserializeObject<Dictionary<int, T>>(Resources.Load<TextAsset>("Config/" + typeof(T).Name).text);
    }
}
