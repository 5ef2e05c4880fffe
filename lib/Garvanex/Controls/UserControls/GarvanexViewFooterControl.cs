/*
 * Stacks a one-pixel GarvanexLine over a panel that fills the rest of the footer and takes its
 * background from UiGlobals.FooterBackColor.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.UserControls
{
    /// <summary>The footer of a view: a panel for its buttons under a separator line.</summary>
    public class GarvanexViewFooterControl : UserControl
    {
        private readonly GarvanexLine _line;

        public GarvanexViewFooterControl()
        {
            Panel = new Panel { Dock = DockStyle.Fill, BackColor = UiGlobals.FooterBackColor };
            _line = new GarvanexLine { Dock = DockStyle.Top, Height = 1 };
            Controls.Add(Panel);
            // The line is added last, so it docks first and takes the top edge. The panel fills
            // what remains, or the whole control when the line is hidden.
            Controls.Add(_line);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel { get; private set; }

        [DefaultValue(true)]
        public bool IsLineVisible
        {
            get { return _line.Visible; }
            set { _line.Visible = value; }
        }
    }
}
