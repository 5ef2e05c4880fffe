namespace Garvanex.Controls.Map
{
    /// <summary>The editor of geographic maps (map tiles with items placed at coordinates).</summary>
    public class GarvanexGeoMapEditor : GarvanexMapEditor
    {
        protected override bool IsGeoMap
        {
            get { return true; }
        }
    }
}
