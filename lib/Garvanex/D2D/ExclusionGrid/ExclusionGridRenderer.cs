/*
 * Walks the items of one grid frame and draws each in the rectangle the scene computed for it.
 * Excluded cells are filled with translucent red, and every cell is then outlined in
 * half-transparent white. Brushes are fetched from the resources by colour.
 */
using System.Windows;
using SharpDX.Direct2D1;

namespace Garvanex.D2D.ExclusionGrid
{
    /// <summary>Draws the motion grid over the video: excluded cells shaded, all cells outlined.</summary>
    public class ExclusionGridRenderer : SceneRendererBase<ExclusionGridResources, GridScene<GridCell>>
    {
        protected override void Render(RenderTarget renderTarget, ExclusionGridResources resources, GridScene<GridCell> scene, Rect bounds)
        {
            foreach (var cell in scene.Items)
            {
                var rect = scene.GetRect(cell).ToRectangleF();
                if (cell.IsExcluded)
                {
                    // The fill comes before the outline, so the outline stays visible on top of
                    // it.
                    renderTarget.FillRectangle(rect, resources.GetBrush(new SharpDX.Color(255, 0, 0, 96)));
                }
                renderTarget.DrawRectangle(rect, resources.GetBrush(new SharpDX.Color(255, 255, 255, 128)), 1f);
            }
        }
    }
}
