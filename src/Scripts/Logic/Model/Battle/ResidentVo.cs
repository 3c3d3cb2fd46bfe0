/*
 * Logs is marked JsonIgnore, so a JSON Clone gets a fresh empty list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class ResidentVo : ActorVo
{
    public long Home;
    public Gender Sex;

    [JsonIgnore]
    public List<string> Logs = new List<string>();
}
