namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>The rectangle of the video where the text of a point-of-sale data source is written.</summary>
    public class PosOutput : VideoOverlayItem
    {
    }
}
