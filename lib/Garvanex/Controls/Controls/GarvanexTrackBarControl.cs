using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>A slider with the product's style.</summary>
    public class GarvanexTrackBarControl : TrackBarControl
    {
    }
}
