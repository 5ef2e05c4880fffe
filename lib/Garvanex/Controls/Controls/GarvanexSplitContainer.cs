using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>Two panels with a movable splitter between them, with the product's style.</summary>
    public class GarvanexSplitContainer : SplitContainerControl
    {
    }
}
