using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A text editor showing an icon at its left (an object's kind beside its name).</summary>
    public class GarvanexIconTextEdit : TextEdit, IGarvanexControl
    {
        private readonly PictureBox _icon;

        public GarvanexIconTextEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
            _icon = new PictureBox { Dock = DockStyle.Left, Width = 20, SizeMode = PictureBoxSizeMode.CenterImage, Visible = false };
            Controls.Add(_icon);
            Properties.PropertiesChanged += (s, e) => UpdateIcon();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemIconTextEdit Properties
        {
            get { return (RepositoryItemIconTextEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemIconTextEdit();
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            UpdateIcon();
        }

        private void UpdateIcon()
        {
            if (_icon == null) return;
            var image = Properties.Image;
            _icon.Image = image;
            _icon.Visible = image != null;
            _icon.Dock = Properties.ImageHorizontalAlignment == ImageHorizontalAlignment.Full ? DockStyle.Fill : DockStyle.Left;
        }
    }
}
