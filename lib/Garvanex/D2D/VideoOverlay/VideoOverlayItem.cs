using System.Windows;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>An area drawn over a channel's video (a fisheye circle, a text output), in the units of its scene.</summary>
    public abstract class VideoOverlayItem
    {
        private Rect _rectangle = new Rect(0, 0, 0, 0);

        public VideoOverlayData SceneData { get; set; }

        public Rect Rectangle
        {
            get { return _rectangle; }
            set { _rectangle = value; }
        }

        /// <summary>The top left corner; setting it moves the item and keeps its size.</summary>
        public Point Location
        {
            get { return _rectangle.Location; }
            set { _rectangle = new Rect(value, _rectangle.Size); }
        }

        /// <summary>Setting it keeps the top left corner.</summary>
        public Size Size
        {
            get { return _rectangle.Size; }
            set { _rectangle = new Rect(_rectangle.Location, value); }
        }

        /// <summary>Whether a point of the scene is on the item.</summary>
        public virtual bool HitTest(Point point)
        {
            return _rectangle.Contains(point);
        }
    }
}
