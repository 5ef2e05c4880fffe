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

        /// <summary>
        /// Lays out again when following the editor's height resized this control during its layout (the parent's
        /// layout that then ran inside it could not lay this control out anew, so the button kept the old width).
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            var size = Size;
            base.OnLayout(e);
            if (Size != size) base.OnLayout(e);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(proposedSize.Width > 0 ? proposedSize.Width : Width, IconTextEdit.Height);
        }
    }
}
