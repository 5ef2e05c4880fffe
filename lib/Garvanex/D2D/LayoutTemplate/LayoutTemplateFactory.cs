/*
 * Builds the three parts of the layout template editor: a controller over the host's input, the
 * template renderer, and base resources.
 */
namespace Garvanex.D2D.LayoutTemplate
{
    /// <summary>Makes the parts of the layout template editor.</summary>
    public class LayoutTemplateFactory : ISceneFactory
    {
        public IController CreateController(IUiEventSource eventSource)
        {
            return new LayoutTemplateController(eventSource);
        }

        public ISceneRenderer CreateRenderer()
        {
            return new LayoutTemplateRenderer();
        }

        public ISceneResources CreateResources()
        {
            // No template-specific resources are needed, since the renderer draws only with
            // brushes from GetBrush.
            return new SceneResourcesBase();
        }
    }
}
