/// <summary>
/// Prefab subfolder keys, numbered by declaration order from Builds = 0 through Bullets = 5.
/// </summary>
public enum PrefabSubFolderName
{
    Builds,
    Actors,
    ActorSkinRoots,
    ActorSkinParts,
    MapTiles,
    Bullets
}
