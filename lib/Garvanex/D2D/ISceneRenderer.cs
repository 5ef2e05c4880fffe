using System.Windows;
using SharpDX.Direct2D1;

namespace Garvanex.D2D
{
    /// <summary>Draws a computed scene on a Direct2D render target.</summary>
    public interface ISceneRenderer
    {
        /// <summary>Clear the target before drawing (when no video is drawn under the scene).</summary>
        bool AutoClear { get; set; }

        void RenderPart(RenderTarget renderTarget, ISceneResources resources, IScene scene, Rect bounds);

        /// <summary>Draws the scene with GDI+, where no Direct2D render target can be made.</summary>
        void Paint(System.Drawing.Graphics graphics, IScene scene);
    }
}
