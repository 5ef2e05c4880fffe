using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace Garvanex.Controls.Controls
{
    /// <summary>A splitter that resizes the docked control before it, drawn in the product's skin.</summary>
    public class GarvanexSplitterControl : Splitter
    {
        public GarvanexSplitterControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}
