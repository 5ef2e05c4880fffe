using System.Drawing;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace Garvanex.Controls.Controls
{
    /// <summary>A rich-text box used to show (and mark up) text, with the product's style.</summary>
    public class GarvanexRichEditViewerControl : RichEditControl
    {
        /// <summary>The text of the present selection (empty when nothing is selected).</summary>
        public string GetSelectionText()
        {
            return SelectedText ?? string.Empty;
        }

        /// <summary>The bounds of the character at this position on the control, in pixels, as it is scrolled now.</summary>
        public Rectangle GetLayoutPhysicalBoundsFromPositionWithOffset(DocumentPosition position)
        {
            return GetPixelBoundsFromPosition(position);
        }
    }
}
