// Stand-in for the central server client library's CsMapUiData: the layout data of an image map stored (as XML) in the map's UIData: where its background image sits, relative to the map.
using System.Drawing;

namespace CentralServer.Xml
{
    public class CsMapUiData
    {
        public System.Drawing.PointF RelativeImageLocation { get; set; }

        public System.Drawing.SizeF RelativeImageSize { get; set; }

        public System.Drawing.SizeF Size { get; set; }
    }
}
