/*
 * Language table rows, each a LanguageType and display name, filled by ConfigManager and listed by
 * LanguagePanel.
 */
using System.Collections.Generic;

namespace Language
{
    /// <summary>
    /// 语言配置
    /// </summary>
    public class LanguageSettingLO
    {
        public static Dictionary<int, LanguageSettingLO> Dictionary = new Dictionary<int, LanguageSettingLO>();

        public LanguageType LanguageType;
        public string Name;
    }
}
