/// <summary>
/// Map lookup by integer tile coordinates, returning either a tile or a build proxy.
/// </summary>
public interface IMap
{
    MapTile GetTile (int x, int y);
    BuildProxy GetProxy (int x, int y);
}
