namespace Garvanex.D2D.Maps
{
    /// <summary>Makes the parts of the map editor (image and geographic maps alike).</summary>
    public class MapEditorFactory : ISceneFactory
    {
        /// <summary>Whether the editor edits a geographic map (set by the editor before it makes its parts).</summary>
        public bool IsGeoMap { get; set; }

        public virtual IController CreateController(IUiEventSource eventSource)
        {
            return IsGeoMap ? (IController)new GeoMap.MapEditorController(eventSource) : new ImageMap.MapEditorController(eventSource);
        }

        public virtual ISceneRenderer CreateRenderer()
        {
            return new MapRenderer();
        }

        public virtual ISceneResources CreateResources()
        {
            return new MapResources();
        }
    }
}
