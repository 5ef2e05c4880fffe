using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A text editor with an icon and a button beside it (typically "..." to pick a file or an
    /// object). The button can be hidden.
    /// </summary>
    public class GarvanexIconTextEditButton : UserControl
    {
        public GarvanexIconTextEditButton()
        {
            IconTextEdit = new GarvanexIconTextEdit { Dock = DockStyle.Fill };
            SimpleButton = new GarvanexSimpleButton { Dock = DockStyle.Right, Text = "...", Width = 28 };
            // A button given a caption (the rules table's "Select a site") is as wide as its text.
            SimpleButton.TextChanged += (s, e) => SimpleButton.Width = System.Math.Max(28, TextRenderer.MeasureText(SimpleButton.Text, SimpleButton.Font).Width + 16);
            Controls.Add(IconTextEdit);
            Controls.Add(SimpleButton);
            Height = IconTextEdit.Height;
            // The editor keeps the height of its text (a font set later changes it); the row follows it.
            IconTextEdit.SizeChanged += (s, e) => Height = IconTextEdit.Height;
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexIconTextEdit IconTextEdit { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexSimpleButton SimpleButton { get; private set; }

        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return SimpleButton.Visible; }
            set { SimpleButton.Visible = value; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Mono can leave the docked parts where an earlier, wider layout put them (the field narrowed when its page
            // got a scroll bar); they are placed here as the docking places them.
            var button = SimpleButton.Visible ? SimpleButton.Width : 0;
            SimpleButton.Left = ClientSize.Width - button;
            IconTextEdit.Width = ClientSize.Width - button;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(proposedSize.Width > 0 ? proposedSize.Width : Width, IconTextEdit.Height);
        }
    }
}
