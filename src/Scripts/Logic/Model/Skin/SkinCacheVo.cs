/*
 * Groups a Sprite, an Anima2D SpriteMesh and Bounds; it has no clone logic.
 */
using Anima2D;
using UnityEngine;

public class SkinCacheVo
{
    public Sprite Sprite;
    public SpriteMesh SpriteMesh;
    public Bounds Bounds;
}
