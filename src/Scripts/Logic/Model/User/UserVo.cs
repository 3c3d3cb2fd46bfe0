/*
 * User settings and progress. A new one has music and sound on, English, day 1 and no pay items.
 * It also holds the last save time and two extra income values.
 */
using System.Collections.Generic;

public class UserVo : BaseVo
{
    public bool MusicEnabled = true;
    public bool SoundEnabled = true;
    public LanguageType LanguageType = LanguageType.English;
    public int PassDay = 1;
    public List<PayItemType> PayItems = new List<PayItemType>();
    /// <summary>
    /// 上次保存时间 (unix seconds)
    /// </summary>
    public long LastSaveTime;
    public float OtherIncome;
    public float OtherResearchReward;
}
