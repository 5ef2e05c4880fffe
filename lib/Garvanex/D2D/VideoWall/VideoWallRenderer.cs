/*
 * Draws each cell of a video wall: filled steel blue when selected, dim grey when it is a used
 * screen and black otherwise, always outlined in white, with the number of each used screen. The
 * GDI+ Paint does the same through the scene's own Paint.
 */
using System.Globalization;
using System.Windows;
using SharpDX.Direct2D1;

namespace Garvanex.D2D.VideoWall
{
    /// <summary>Draws the cells of a video wall: screens with their numbers, unused cells dim, the selection highlighted.</summary>
    public class VideoWallRenderer : SceneRendererBase<SceneResourcesBase, GridScene<Screen>>
    {
        protected override void Render(RenderTarget renderTarget, SceneResourcesBase resources, GridScene<Screen> scene, Rect bounds)
        {
            foreach (var screen in scene.Items)
            {
                var rect = scene.GetRect(screen).ToRectangleF();
                // Selection wins over use, so a selected screen shows blue.
                var color = scene.SelectedItems.Contains(screen) ? SharpDX.Color.SteelBlue : screen.IsUsed ? SharpDX.Color.DimGray : SharpDX.Color.Black;
                renderTarget.FillRectangle(rect, resources.GetBrush(color));
                renderTarget.DrawRectangle(rect, resources.GetBrush(SharpDX.Color.White), 1f);
                if (screen.IsUsed && resources.TextFormat != null)
                {
                    // The number is written inside the cell's rectangle in the current culture's
                    // format, and is skipped when there is no text format.
                    renderTarget.DrawText(screen.Index.ToString(CultureInfo.CurrentCulture), resources.TextFormat, rect, resources.GetBrush(SharpDX.Color.White));
                }
            }
        }

        protected override void Paint(System.Drawing.Graphics graphics, GridScene<Screen> scene)
        {
            // Returning null text for unused cells matches the Direct2D path, which writes no
            // number there.
            scene.Paint(graphics, x => scene.SelectedItems.Contains(x) ? System.Drawing.Color.SteelBlue : x.IsUsed ? System.Drawing.Color.DimGray : System.Drawing.Color.Black,
                x => x.IsUsed ? x.Index.ToString(CultureInfo.CurrentCulture) : null);
        }
    }
}
