/*
 * Adds AssignWorks and Talents to resident data, both lists starting empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class RiskerVo:ResidentVo
{
    public List<long> AssignWorks = new List<long>();
    /// <summary>
    /// 天赋
    /// </summary>
    public List<int> Talents = new List<int>();
}
