/*
 * Draws each view port of a computed grid scene as a filled rectangle, steel blue when selected
 * and dim gray otherwise, with a white 2-pixel border. The GDI+ fallback gives the scene's own
 * Paint the same fill colour rule.
 */
using System.Linq;
using System.Windows;
using SharpDX.Direct2D1;

namespace Garvanex.D2D.LayoutTemplate
{
    /// <summary>Draws the view ports of a layout template, the selected ones highlighted.</summary>
    public class LayoutTemplateRenderer : SceneRendererBase<SceneResourcesBase, GridScene<Viewport>>
    {
        protected override void Render(RenderTarget renderTarget, SceneResourcesBase resources, GridScene<Viewport> scene, Rect bounds)
        {
            foreach (var item in scene.Items)
            {
                var rect = scene.GetRect(item).ToRectangleF();
                var selected = scene.SelectedItems.Contains(item);
                renderTarget.FillRectangle(rect, resources.GetBrush(selected ? SharpDX.Color.SteelBlue : SharpDX.Color.DimGray));
                // The border is drawn after the fill so that it stays visible on top of it.
                renderTarget.DrawRectangle(rect, resources.GetBrush(SharpDX.Color.White), 2f);
            }
        }

        protected override void Paint(System.Drawing.Graphics graphics, GridScene<Viewport> scene)
        {
            // The first delegate repeats Render's selection colours; the second one returns null
            // for every item.
            scene.Paint(graphics, x => scene.SelectedItems.Contains(x) ? System.Drawing.Color.SteelBlue : System.Drawing.Color.DimGray, x => null);
        }
    }
}
