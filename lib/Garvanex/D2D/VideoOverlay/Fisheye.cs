using System.Windows;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>The circle of a fisheye lens' picture in the video, to dewarp from.</summary>
    public class Fisheye : VideoOverlayItem
    {
        public override bool HitTest(Point point)
        {
            var center = Rectangle.Center();
            return (point - center).Length <= Rectangle.Width / 2;
        }
    }
}
