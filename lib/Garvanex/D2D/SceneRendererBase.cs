/*
 * Common base for renderers tied to one resource type and one scene type. RenderPart casts the
 * untyped arguments and skips the frame when the target is null or either cast fails. It clears to
 * black if asked, then hands over to the subclass's Render. Paint makes the same cast for the GDI+
 * path.
 */
using System.Windows;
using SharpDX.Direct2D1;

namespace Garvanex.D2D
{
    /// <summary>Base of the scene renderers: clears the target when asked, then draws the scene.</summary>
    public abstract class SceneRendererBase<TResources, TScene> : ISceneRenderer
        where TResources : class, ISceneResources
        where TScene : class, IScene
    {
        /// <summary>
        /// When true, each frame first fills the whole target with black, erasing what was drawn
        /// before.
        /// </summary>
        public bool AutoClear { get; set; }

        public void RenderPart(RenderTarget renderTarget, ISceneResources resources, IScene scene, Rect bounds)
        {
            var typedResources = resources as TResources;
            var typedScene = scene as TScene;
            // Resources or a scene of another type cast to null, so a renderer paired with the
            // wrong scene draws nothing instead of throwing.
            if (renderTarget == null || typedResources == null || typedScene == null)
            {
                return;
            }
            if (AutoClear)
            {
                renderTarget.Clear(SharpDX.Color.Black);
            }
            Render(renderTarget, typedResources, typedScene, bounds);
        }

        /// <summary>
        /// Called only with a non-null target and correctly typed resources and scene; bounds is
        /// passed on unchanged.
        /// </summary>
        protected abstract void Render(RenderTarget renderTarget, TResources resources, TScene scene, Rect bounds);

        public void Paint(System.Drawing.Graphics graphics, IScene scene)
        {
            var typedScene = scene as TScene;
            // A scene of another type is ignored.
            if (typedScene != null)
            {
                Paint(graphics, typedScene);
            }
        }

        /// <summary>The GDI+ drawing of the scene; nothing unless a renderer has one.</summary>
        protected virtual void Paint(System.Drawing.Graphics graphics, TScene scene)
        {
        }
    }
}
