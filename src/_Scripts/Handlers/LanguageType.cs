/// <summary>
/// Language keys. Chinese is the zero default, and ChineseTraditional is two.
/// </summary>
public enum LanguageType {
    Chinese,
    English,
    ChineseTraditional
}
