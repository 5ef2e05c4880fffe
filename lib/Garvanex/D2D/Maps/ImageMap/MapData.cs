using System.Windows;

namespace Garvanex.D2D.Maps.ImageMap
{
    /// <summary>An image map: a plane of <see cref="Size"/> with a background image placed on it.</summary>
    public class MapData : Maps.MapData
    {
        private Size _size = new Size(100, 100);

        public MapData()
        {
            Background = new MapBackground { Size = _size };
        }

        public MapData(MapData other) : base(other)
        {
            _size = other._size;
            Location = other.Location;
            Background = new MapBackground(other.Background);
        }

        /// <summary>The map's size; the background image fills it unless placed otherwise.</summary>
        public Size Size
        {
            get { return _size; }
            set
            {
                var fills = Background == null || (Background.Location == new Point() && Background.Size == _size);
                _size = value;
                if (fills && Background != null)
                {
                    Background.Size = value;
                }
            }
        }

        public Point Location { get; set; }

        public MapBackground Background { get; private set; }

        public override Rect Bounds
        {
            get { return new Rect(Location, Size); }
        }

        public override object Clone()
        {
            return new MapData(this);
        }
    }
}
