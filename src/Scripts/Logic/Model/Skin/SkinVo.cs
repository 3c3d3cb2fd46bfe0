/*
 * Base skin record with Id, Name, PrefabName and IsReverse.
 */
using Newtonsoft.Json;
using UnityEngine;

public class SkinVo
{
    public long Id;
    public string Name;
    public string PrefabName;
    public bool IsReverse;
}
