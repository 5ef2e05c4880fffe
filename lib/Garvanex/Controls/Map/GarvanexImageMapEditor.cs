namespace Garvanex.Controls.Map
{
    /// <summary>The editor of image maps (a picture with items placed on it).</summary>
    public class GarvanexImageMapEditor : GarvanexMapEditor
    {
    }
}
