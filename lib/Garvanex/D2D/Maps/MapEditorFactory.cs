namespace Garvanex.D2D.Maps
{
    /// <summary>Makes the parts of the map editor (image and geographic maps alike).</summary>
    public class MapEditorFactory : ISceneFactory
    {
        public virtual IController CreateController(IUiEventSource eventSource)
        {
            return new MapEditorController(eventSource);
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
