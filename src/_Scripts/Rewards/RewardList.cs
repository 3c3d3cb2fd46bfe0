/*
 * Builds one RewardParser per RewardLo, in list order. It answers queries by reward type and shows
 * all rewards in one popup line. WriteIn applies actor rewards once per given actor id and all
 * other rewards once under id 0.
 */
using System.Collections.Generic;
using System.Linq;
using jsonDataLo;

/// <summary>
/// 奖励列表
/// </summary>
public class RewardList
{
    private readonly List<IRewardParser> m_Parsers = new List<IRewardParser>();

    public RewardList(List<RewardLo> rewards)
    {
        foreach (var lo in rewards)
        {
            var parser = new RewardParser();
            parser.Init(lo);
            m_Parsers.Add(parser);
        }
    }

    /// <summary>
    /// 该类型的第一个奖励, or null
    /// </summary>
    public IRewardParser GetSimpleParser(RewardType type)
    {
        return m_Parsers.FirstOrDefault(parser => parser.Type == type);
    }

    public float GetAmount(RewardType type, float factor)
    {
        // Sums every parser of the type: two gold parsers giving 10 and 5 at this factor total 15;
        // a type with no parser gives 0.
        return m_Parsers.Where(parser => parser.Type == type).Sum(parser => parser.GetResultAmount(factor));
    }

    /// <summary>
    /// 弹出获得的奖励
    /// </summary>
    public void PopRewards(float factor, bool isSimpleValue)
    {
        Singleton<PopMgr>.Instance.Show(string.Join("  ", m_Parsers.Select(parser => parser.Name + " " + parser.Desc(factor, isSimpleValue))));
    }

    /// <summary>
    /// 写入奖励: the actors' rewards into each actor, the others into the wallet once; isLog logs each
    /// </summary>
    public void WriteIn(List<long> actors, float factor, bool isCrit, bool isLog)
    {
        foreach (var parser in m_Parsers)
        {
            // A null actor list gives actor rewards no targets; other rewards use the single id 0.
            List<long> targets = parser.TargetType == RewardTargetType.Actor ? actors ?? new List<long>() : new List<long> { 0 };
            foreach (long id in targets)
            {
                // Logged only when isLog is set and the parser reports a successful write; the
                // write runs either way.
                if (parser.WriteIn(id, factor, isCrit) && isLog)
                {
                    Singleton<LogMgr>.Instance.Log("WriteIn", parser.Type, id, parser.GetResultAmount(factor));
                }
            }
        }
    }
}
