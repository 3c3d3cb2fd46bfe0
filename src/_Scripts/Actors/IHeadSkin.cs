/*
 * Pooled head display contract with ISkin's members plus SortOrder. It does not itself extend
 * ISkin.
 */
using UnityEngine;

public interface IHeadSkin : IPoolInstance
{
    void UpdateSkin();

    DirectionType Direction { get; set; }
    float Scale { get; set; }
    bool Visible { get; set; }
    int Layer { get; set; }
    int SortOrder { get; set; }
    bool IsUnderMask { get; set; }
    GameObject DisplayObject { get; }
}
