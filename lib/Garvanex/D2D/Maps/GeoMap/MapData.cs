using System.Windows;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.D2D.Maps.GeoMap
{
    /// <summary>
    /// A geographic map: the world in Web Mercator on the unit square (so 1 unit is one earth circumference,
    /// 40075 km, along the equator), with the view's centre and zoom, the home view and a locked view.
    /// </summary>
    public class MapData : Maps.MapData
    {
        public MapData()
        {
            CenterCoordinate = new GeoCoordinate();
            ZoomLevel = 2;
        }

        public MapData(MapData other) : base(other)
        {
            CenterCoordinate = other.CenterCoordinate;
            ZoomLevel = other.ZoomLevel;
            HomePosition = other.HomePosition;
            LockPosition = other.LockPosition;
        }

        public override Rect Bounds
        {
            get { return new Rect(0, 0, 1, 1); }
        }

        public GeoCoordinate CenterCoordinate { get; set; }

        public int ZoomLevel { get; set; }

        /// <summary>The view the map opens with.</summary>
        public GeoPosition HomePosition { get; set; }

        /// <summary>The view the map is locked to; null when it is not locked.</summary>
        public GeoPosition LockPosition { get; set; }

        public new Attribution Attribution
        {
            get { return base.Attribution; }
            set
            {
                base.Attribution = value;
                if (value != null)
                {
                    value.SceneData = this;
                }
            }
        }

        public override object Clone()
        {
            return new MapData(this);
        }
    }
}
