using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 多语言: the texts of the chosen language, from Language/&lt;LanguageType&gt;; the choice is kept by UserModel
/// </summary>
public static class LaMgr
{
    private static Dictionary<string, string> s_Texts = new Dictionary<string, string>();
    private static LanguageType s_LanguageType;

    public static LanguageType LanguageType
    {
        get { return s_LanguageType; }
        set
        {
            s_LanguageType = value;
            TextAsset asset = Resources.Load<TextAsset>("Language/" + value);
            // A missing language file gives an empty table, so GetLa returns the keys themselves.
            s_Texts = asset != null ? JsonConvert.DeserializeObject<Dictionary<string, string>>(asset.text) : new Dictionary<string, string>();
            // This writes back to UserModel, whose setter saves only on a change.
            UserModel.Instance.LanguageType = value;
        }
    }

    /// <summary>
    /// 取文本; the key itself where the table has none
    /// </summary>
    public static string GetLa(string key)
    {
        string text;
        // For example, a missing "UserFilePanel_Saved" shows "UserFilePanel_Saved".
        return s_Texts.TryGetValue(key, out text) ? text : key;
    }
}
