using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>An icon text editor with a button at its right (pick, browse...).</summary>
    public class GarvanexIconTextEditButton : UserControl
    {
        public GarvanexIconTextEditButton()
        {
            IconTextEdit = new GarvanexIconTextEdit { Dock = DockStyle.Fill };
            SimpleButton = new GarvanexSimpleButton { Dock = DockStyle.Right, Width = 30, Text = "..." };
            Controls.Add(IconTextEdit);
            Controls.Add(SimpleButton);
            Height = IconTextEdit.Height;
        }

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
    }
}
