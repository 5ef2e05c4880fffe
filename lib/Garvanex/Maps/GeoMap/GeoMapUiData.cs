using Garvanex.Infrastructure.Ui;

namespace Garvanex.Maps.GeoMap
{
    /// <summary>What a geographic map keeps in its UI data: the home view and the locked view.</summary>
    public class GeoMapUiData
    {
        public GeoPosition HomePosition { get; set; }

        public GeoPosition LockPosition { get; set; }
    }
}
