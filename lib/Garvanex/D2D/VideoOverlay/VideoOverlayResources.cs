namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>The brushes the overlay items are drawn with.</summary>
    public class VideoOverlayResources : SceneResourcesBase
    {
    }
}
