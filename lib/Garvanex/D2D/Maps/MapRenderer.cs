/*
 * Draws a MapScene with Direct2D. The background bitmap is stretched over the map's rectangle in
 * host pixels. Each item gets a 24×24 icon centred on its place, or a filled dot when it has no
 * icon, then an orange frame when it is selected and its title below it. Bitmaps and brushes are
 * looked up in MapResources.
 */
using System.Windows;
using SharpDX.Direct2D1;

namespace Garvanex.D2D.Maps
{
    /// <summary>Draws a map: the background image, then each item's icon (or a dot) with its title.</summary>
    public class MapRenderer : SceneRendererBase<MapResources, MapScene>
    {
        protected override void Render(RenderTarget renderTarget, MapResources resources, MapScene scene, Rect bounds)
        {
            D2DBitmapDraw(renderTarget, resources, "BackgroundImage", scene.MapRect);
            foreach (var item in scene.Items)
            {
                // The scene has already turned these places into host pixels, so no transform is
                // applied here.
                var p = scene.Locations[item];
                // The square is centred on the point: a point at (100, 50) gives the corners (88,
                // 38) and (112, 62), and the selection frame uses the same square.
                var rect = new Rect(p.X - 12, p.Y - 12, 24, 24);
                // A null IconId skips the lookup, and an id with no bitmap loaded makes
                // D2DBitmapDraw return false; both cases draw the dot.
                if (item.IconId == null || !D2DBitmapDraw(renderTarget, resources, item.IconId, rect))
                {
                    var color = item.IconColor ?? SharpDX.Color.SteelBlue;
                    renderTarget.FillEllipse(new Ellipse(new SharpDX.Vector2((float)p.X, (float)p.Y), 8, 8), resources.GetBrush(color));
                }
                if (scene.SelectedItems.Contains(item))
                {
                    renderTarget.DrawRectangle(rect.ToRectangleF(), resources.GetBrush(SharpDX.Color.Orange), 2f);
                }
                var title = item.GetTitle();
                if (!string.IsNullOrEmpty(title) && resources.TextFormat != null)
                {
                    // The box reaches 60 px to each side of the point and starts 14 px below it,
                    // which is 2 px under the icon's bottom edge at p.Y + 12.
                    renderTarget.DrawText(title, resources.TextFormat, new SharpDX.RectangleF((float)p.X - 60, (float)p.Y + 14, 120, 20), resources.GetBrush(SharpDX.Color.Black));
                }
            }
        }

        /// <summary>
        /// Returns false without drawing when no bitmap is stored under key, so a missing
        /// "BackgroundImage" leaves the map area undrawn.
        /// </summary>
        private static bool D2DBitmapDraw(RenderTarget renderTarget, MapResources resources, string key, Rect rect)
        {
            SharpDX.Direct2D1.Bitmap bitmap;
            if (!resources.Bitmaps.TryGetValue(key, out bitmap))
            {
                return false;
            }
            renderTarget.DrawBitmap(bitmap, rect.ToRectangleF(), 1f, BitmapInterpolationMode.Linear);
            return true;
        }
    }
}
