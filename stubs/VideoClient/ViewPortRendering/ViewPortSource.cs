// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// what a view port shows (a channel's video or custom drawing).
using System;

namespace ViewPortRendering
{
    public class ViewPortSource : IDisposable
    {
        public bool MaintainAspectRatio { get; private set; }

        /// <summary>Whether the areas where motion is detected are drawn over the video.</summary>
        public bool MotionDrawing { get; set; }

        public void SetMaintainAspectRatio(bool value)
        {
            MaintainAspectRatio = value;
        }

        public void Dispose()
        {
        }
    }
}
