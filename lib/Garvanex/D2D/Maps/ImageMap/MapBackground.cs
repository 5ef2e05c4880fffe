using System.Windows;

namespace Garvanex.D2D.Maps.ImageMap
{
    /// <summary>Where the background image of an image map is drawn, in map units.</summary>
    public class MapBackground
    {
        public MapBackground()
        {
        }

        public MapBackground(MapBackground other)
        {
            Location = other.Location;
            Size = other.Size;
        }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public double Width
        {
            get { return Size.Width; }
        }

        public double Height
        {
            get { return Size.Height; }
        }
    }
}
