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
            _rects = Items.ToDictionary(x => x, getRect);
        }

        public IList<TItem> Items { get; private set; }

        public IList<TItem> SelectedItems { get; private set; }

        public Rect GetRect(TItem item)
        {
            Rect rect;
            return _rects.TryGetValue(item, out rect) ? rect : Rect.Empty;
        }
    }
}
