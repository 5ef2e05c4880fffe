using System;
using System.Globalization;

namespace Garvanex.Maps.GeoMap
{
    /// <summary>Where the tiles of a geographic map come from: a tile server in the usual {z}/{x}/{y} scheme.</summary>
    public class SlippyMapData
    {
        /// <summary>The tile server's address (the central server says which).</summary>
        public string BaseUrl { get; set; }

        /// <summary>The address of one 256-pixel tile; null when no server is set.</summary>
        public string GetTileUrl(int x, int y, int zoom)
        {
            if (string.IsNullOrWhiteSpace(BaseUrl))
            {
                return null;
            }
            var tiles = 1 << Math.Max(0, zoom);
            x = ((x % tiles) + tiles) % tiles;
            return string.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}.png", BaseUrl.TrimEnd('/'), zoom, x, y);
        }
    }
}
