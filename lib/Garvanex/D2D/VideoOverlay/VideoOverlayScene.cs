/*
 * Captures one frame of the overlay. Items and selection are copied into new lists, and each
 * item's rectangle is turned into client pixels at construction, so later moves do not change this
 * frame's rectangles.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>One frame of the overlay editor: each item's rectangle in pixels, and the selection.</summary>
    public class VideoOverlayScene : IScene
    {
        public VideoOverlayScene(IEnumerable<VideoOverlayItem> items, IEnumerable<VideoOverlayItem> selectedItems, System.Func<Rect, Rect> toClient)
        {
            Items = items.ToList();
            SelectedItems = selectedItems.ToList();
            // ToDictionary throws when the same item appears twice in items.
            Rects = Items.ToDictionary(x => x, x => toClient(x.Rectangle));
        }

        public IList<VideoOverlayItem> Items { get; private set; }

        public IList<VideoOverlayItem> SelectedItems { get; private set; }

        public IDictionary<VideoOverlayItem, Rect> Rects { get; private set; }
    }
}
