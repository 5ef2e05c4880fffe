using System.Collections.Generic;
using System.Windows;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>The items drawn over a video; <see cref="Bounds"/> is the whole picture (by default the unit square).</summary>
    public class VideoOverlayData
    {
        public VideoOverlayData()
        {
            Items = new List<VideoOverlayItem>();
            Bounds = new Rect(0, 0, 1, 1);
        }

        public IList<VideoOverlayItem> Items { get; private set; }

        public Rect Bounds { get; set; }
    }
}
