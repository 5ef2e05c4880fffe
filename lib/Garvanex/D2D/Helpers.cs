/*
 * Converts between points of a rectangle and latitude/longitude: a point is first scaled to the
 * unit square and the Mercator is inverted, while a coordinate has its latitude clamped and is
 * then projected.
 */
using System;
using System.Windows;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.D2D
{
    /// <summary>
    /// Maps between geographic coordinates and the plane of a geographic map scene (Web Mercator): the whole world,
    /// 180°W..180°E and about 85°N..85°S, fills <c>bounds</c>.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// At this latitude the Mercator y is exactly 0 or 1, so clamped coordinates stay inside
        /// bounds.
        /// </summary>
        private const double MaxLatitude = 85.05112878;

        public static GeoCoordinate Transform(Point point, Rect bounds)
        {
            // An empty rectangle gives 0, which maps to 180°W and about 85°N.
            var x = bounds.Width > 0 ? (point.X - bounds.X) / bounds.Width : 0;
            var y = bounds.Height > 0 ? (point.Y - bounds.Y) / bounds.Height : 0;
            var longitude = x * 360.0 - 180.0;
            // Example: y = 0.5 gives n = 0, so latitude 0.
            var n = Math.PI - 2.0 * Math.PI * y;
            var latitude = 180.0 / Math.PI * Math.Atan(Math.Sinh(n));
            return new GeoCoordinate(latitude, longitude);
        }

        public static Point Transform(GeoCoordinate coordinate, Rect bounds)
        {
            if (coordinate == null)
            {
                // A null coordinate maps to the centre of bounds.
                return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            }
            var latitude = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, coordinate.Latitude));
            var x = (coordinate.Longitude + 180.0) / 360.0;
            var rad = latitude * Math.PI / 180.0;
            // Example: latitude 0 gives log(0 + 1) = 0, so y = 0.5.
            var y = (1.0 - Math.Log(Math.Tan(rad) + 1.0 / Math.Cos(rad)) / Math.PI) / 2.0;
            return new Point(bounds.X + x * bounds.Width, bounds.Y + y * bounds.Height);
        }
    }
}
