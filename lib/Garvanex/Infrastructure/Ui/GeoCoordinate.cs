using System;
using System.ComponentModel;
using System.Globalization;

namespace Garvanex.Infrastructure.Ui
{
    /// <summary>A place on the earth in degrees (WGS 84), as maps store it and a property grid edits it.</summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GeoCoordinate
    {
        public GeoCoordinate()
        {
        }

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>Degrees north (negative: south), -90..90.</summary>
        public double Latitude { get; set; }

        /// <summary>Degrees east (negative: west), -180..180.</summary>
        public double Longitude { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as GeoCoordinate;
            return other != null && other.Latitude.Equals(Latitude) && other.Longitude.Equals(Longitude);
        }

        public override int GetHashCode()
        {
            return Latitude.GetHashCode() * 397 ^ Longitude.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0:0.######}; {1:0.######}", Latitude, Longitude);
        }
    }
}
