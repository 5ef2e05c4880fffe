/*
 * Builds a panel from three child controls stacked from the top: a caption label, a description
 * label and a marquee bar. Caption and Description read and write the label texts directly. The
 * two appearance objects copy their fonts into the labels whenever they change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>A "please wait" panel: a caption, a description and a running marquee bar.</summary>
    public class GarvanexProgressPanel : PanelControl
    {
        private readonly Label _caption;
        private readonly Label _description;
        private readonly ProgressBar _bar;

        public GarvanexProgressPanel()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceDescription = new AppearanceObject();
            // A null font is not copied, so clearing the appearance font leaves the label with the
            // last font it had.
            AppearanceCaption.Changed += (s, e) => { if (AppearanceCaption.Font != null) _caption.Font = AppearanceCaption.Font; };
            AppearanceDescription.Changed += (s, e) => { if (AppearanceDescription.Font != null) _description.Font = AppearanceDescription.Font; };
            // Fixed heights of 12, 20 and 26 pixels make the stacked block 58 pixels tall.
            _bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Top, Height = 12, MarqueeAnimationSpeed = 40 };
            _description = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            _caption = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 26, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            // With top docking, the control added last ends up highest. Adding the bar, then the
            // description, then the caption shows the caption first, the description below it and
            // the bar at the bottom.
            Controls.Add(_bar);
            Controls.Add(_description);
            Controls.Add(_caption);
            // These defaults are set only after the labels exist, because the setters write
            // straight into them.
            Caption = "Loading";
            Description = "Please wait...";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceCaption { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceDescription { get; private set; }

        [Localizable(true)]
        public string Caption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [Localizable(true)]
        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }
    }
}
