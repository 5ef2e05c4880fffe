using System.Drawing;

namespace Garvanex.Maps.ImageMap
{
    /// <summary>What an image map keeps in its UI data: its size and the background's place relative to it.</summary>
    public class CsMapUiData
    {
        public SizeF Size { get; set; }

        public PointF RelativeImageLocation { get; set; }

        public SizeF RelativeImageSize { get; set; }
    }
}
