/*
 * Draws each overlay item as a 2-pixel outline at the pixel rectangle the scene computed. A
 * fisheye gets an ellipse inscribed in that rectangle, and any other item the rectangle itself.
 * Selected items are drawn orange, all others yellow.
 */
using System.Windows;
using SharpDX.Direct2D1;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>Draws the overlay items: fisheye circles and output rectangles, the selected one highlighted.</summary>
    public class VideoOverlayRenderer : SceneRendererBase<VideoOverlayResources, VideoOverlayScene>
    {
        protected override void Render(RenderTarget renderTarget, VideoOverlayResources resources, VideoOverlayScene scene, Rect bounds)
        {
            foreach (var item in scene.Items)
            {
                var rect = scene.Rects[item];
                var brush = resources.GetBrush(scene.SelectedItems.Contains(item) ? SharpDX.Color.Orange : SharpDX.Color.Yellow);
                if (item is Fisheye)
                {
                    var center = rect.Center();
                    // The radii are half the width and half the height, so a rectangle that is not
                    // square gives an ellipse.
                    renderTarget.DrawEllipse(new Ellipse(new SharpDX.Vector2((float)center.X, (float)center.Y), (float)rect.Width / 2, (float)rect.Height / 2), brush, 2f);
                }
                else
                {
                    renderTarget.DrawRectangle(rect.ToRectangleF(), brush, 2f);
                }
            }
        }
    }
}
