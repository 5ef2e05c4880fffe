/*
 * Links an ICSObject to a geographic map item; Initialize takes GeoMap MapData and a MapItem and
 * returns bool.
 */
namespace Garvanex.Shell.Views.DetailViews.GeoMap.Data {
    using CentralServer;
    using Garvanex.D2D.Maps.GeoMap;

    public interface IGarvanexMapObject {
        ICSObject CSObject { get; }
        void UpdateCSObjectUiData(MapData scene);
        bool Initialize(MapData data, MapItem mapItem);
    }
}
