/*
 * Links an ICSObject to an image map item; Initialize takes ImageMap MapData and a MapItem and
 * returns bool.
 */
namespace Garvanex.Shell.Views.DetailViews.Map.Data {
    using CentralServer;
    using Garvanex.D2D.Maps.ImageMap;

    public interface IGarvanexMapObject {
        ICSObject CSObject { get; }
        void UpdateCSObjectUiData(MapData scene);
        bool Initialize(MapData data, MapItem mapItem);
    }
}
