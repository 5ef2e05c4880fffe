/*
 * Takes a snapshot of one frame of a grid editor. The items and the selection are copied into
 * lists, and each item's rectangle is computed once through getRect, so the frame stays fixed
 * while the controller goes on editing. GetRect reads from that cache, and Paint uses it for the
 * GDI+ drawing path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Garvanex.D2D
{
    /// <summary>One frame of a grid editor: the items with their rectangles and the selection.</summary>
    public class GridScene<TItem> : IScene where TItem : class, IGridCell
    {
        private readonly Dictionary<TItem, Rect> _rects;

        public GridScene(IEnumerable<TItem> items, IEnumerable<TItem> selectedItems, System.Func<TItem, Rect> getRect)
        {
            Items = items.ToList();
            SelectedItems = selectedItems.ToList();
            // ToDictionary throws an ArgumentException if the same item appears twice in items.
            _rects = Items.ToDictionary(x => x, getRect);
        }

        public IList<TItem> Items { get; private set; }

        public IList<TItem> SelectedItems { get; private set; }

        public Rect GetRect(TItem item)
        {
            Rect rect;
            // An item outside this frame gets Rect.Empty, which Paint skips.
            return _rects.TryGetValue(item, out rect) ? rect : Rect.Empty;
        }

        /// <summary>Draws each item with GDI+: filled in the colour <paramref name="fill"/> gives it, outlined in white, with its text.</summary>
        public void Paint(System.Drawing.Graphics graphics, System.Func<TItem, System.Drawing.Color> fill, System.Func<TItem, string> text)
        {
            foreach (var item in Items)
            {
                var r = GetRect(item);
                if (r.IsEmpty)
                {
                    continue;
                }
                // The casts truncate: a rect at X 10.7 with width 20.6 becomes X 10 with width 20.
                var rect = new System.Drawing.Rectangle((int)r.X, (int)r.Y, (int)r.Width, (int)r.Height);
                // A brush is made and disposed for each item, because the fill colour can differ
                // from item to item.
                using (var brush = new System.Drawing.SolidBrush(fill(item)))
                {
                    graphics.FillRectangle(brush, rect);
                }
                graphics.DrawRectangle(System.Drawing.Pens.White, rect);
                // text is called twice for each item, so it must return the same string each time.
                if (!string.IsNullOrEmpty(text(item)))
                {
                    System.Windows.Forms.TextRenderer.DrawText(graphics, text(item), System.Drawing.SystemFonts.DefaultFont, rect, System.Drawing.Color.White);
                }
            }
        }
    }
}
