namespace Garvanex.D2D.Maps.GeoMap
{
    /// <summary>The controller of the geographic map editor (zoom levels, tile source, locked view).</summary>
    public class MapEditorController : MapController
    {
        public MapEditorController(IUiEventSource eventSource) : base(eventSource)
        {
        }
    }
}
