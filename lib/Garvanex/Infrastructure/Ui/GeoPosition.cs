using System;

namespace Garvanex.Infrastructure.Ui
{
    /// <summary>A view of a geographic map: the centre and the zoom level.</summary>
    [Serializable]
    public class GeoPosition
    {
        public GeoCoordinate Coordinate { get; set; }

        public int Zoom { get; set; }
    }
}
