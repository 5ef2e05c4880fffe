using DevExpress.XtraRichEdit;

namespace Garvanex.Controls.Controls
{
    /// <summary>A rich-text box used to show (and mark up) text, with the product's style.</summary>
    public class GarvanexRichEditViewerControl : RichEditControl
    {
    }
}
