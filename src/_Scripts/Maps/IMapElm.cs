/*
 * Map element with a Vector2Int grid position, its GameObject and tip info.
 */
using UnityEngine;
public interface IMapElm
{
    Vector2Int Position { get; set; }
    GameObject GameObject { get; }
    ElmTipInfo TipInfo { get; }
}
