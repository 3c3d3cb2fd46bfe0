/// <summary>
/// Material subfolder keys. Common is the only member and the zero default.
/// </summary>
public enum MaterialSubFolderName
{
    Common
}
