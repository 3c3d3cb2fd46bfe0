using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Both skin maps start empty. Color is a struct, so SkinColor defaults to all components zero.
/// </summary>
public class ResidentSkinVo : SkinVo
{
    /// <summary>
    /// 默认皮肤,如果有小于0的key这种皮肤需要强制替换
    /// </summary>
    public Dictionary<SkinType, int> Skins = new Dictionary<SkinType, int>();
    /// <summary>
    /// 实时替换，部位小于0可允许替换
    /// </summary>
    public Dictionary<SkinType, int> OverlySkins = new Dictionary<SkinType, int>();
    /// <summary>
    /// 皮肤颜色
    /// </summary>
    public Color SkinColor;
    /// <summary>
    /// 近战
    /// </summary>
    public bool IsMelee;
}
