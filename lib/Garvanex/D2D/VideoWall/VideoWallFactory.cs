/*
 * Supplies the video wall editor's controller, renderer and resources. Plain SceneResourcesBase is
 * enough because the renderer uses only brushes and the text format.
 */
namespace Garvanex.D2D.VideoWall
{
    /// <summary>Makes the parts of the video wall editor.</summary>
    public class VideoWallFactory : ISceneFactory
    {
        public IController CreateController(IUiEventSource eventSource)
        {
            return new VideoWallController(eventSource);
        }

        public ISceneRenderer CreateRenderer()
        {
            return new VideoWallRenderer();
        }

        public ISceneResources CreateResources()
        {
            return new SceneResourcesBase();
        }
    }
}
