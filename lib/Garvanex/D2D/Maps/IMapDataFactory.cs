namespace Garvanex.D2D.Maps
{
    /// <summary>Makes the map scene and its items for an editor (image maps and geographic maps have their own).</summary>
    public interface IMapDataFactory
    {
        MapData CreateMapData();

        /// <summary>A new item of <paramref name="type"/> on <paramref name="data"/>; null for a type the map has no item for.</summary>
        MapItem CreateMapItem(MapData data, MapItemType type);
    }
}
