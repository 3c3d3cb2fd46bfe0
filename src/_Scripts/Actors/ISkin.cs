/*
 * Pooled display contract covering direction, scale, visibility, layer, a mask flag and the
 * underlying GameObject.
 */
using UnityEngine;

public interface ISkin : IPoolInstance
{
    void UpdateSkin ();

    DirectionType Direction { get; set; }
    float Scale { get; set; }
    bool Visible { get; set; }
    int Layer { get; set; }
    bool IsUnderMask { get; set; }
    GameObject DisplayObject { get; }
}
