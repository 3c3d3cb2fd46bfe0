/// <summary>
/// Bgm is 0, so it is the default value of this type.
/// </summary>
public enum AudioSubFolderName
{
    //BGM音乐为了区分开，不允许放在sound文件夹中
    Bgm, //只允许放长音效
    Sound //短一些的，10秒以内
}
