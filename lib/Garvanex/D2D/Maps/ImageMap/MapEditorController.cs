namespace Garvanex.D2D.Maps.ImageMap
{
    /// <summary>The controller of the image map editor.</summary>
    public class MapEditorController : MapController
    {
        public MapEditorController(IUiEventSource eventSource) : base(eventSource)
        {
        }
    }
}
