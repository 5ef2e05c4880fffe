/*
 * A text editor whose repository item is a RepositoryItemIconTextEdit and which shows
 * Properties.Image in a child PictureBox. UpdateIcon copies the image into that box, shows the box
 * only when an image is set, and docks it right when ImageHorizontalAlignment is Right and left
 * otherwise. It runs at construction, whenever Image is set and on every properties change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A text editor that shows an icon (Properties.Image) beside its text, or behind it when the icon takes the whole box
    /// (ImageHorizontalAlignment.Full).
    /// </summary>
    public class GarvanexIconTextEdit : TextEdit, IGarvanexControl
    {
        private readonly PictureBox _icon;

        public GarvanexIconTextEdit()
        {
            // Hidden and 20 pixels wide until an image is set.
            _icon = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage, Width = 20, Dock = DockStyle.Left, Visible = false };
            Controls.Add(_icon);
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
            UpdateIcon();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        private bool _isChanged;

        /// <summary>Whether the value differs from the stored one (the text is then shown in UiGlobals.UpdatedFieldColor).</summary>
        [Browsable(false), DefaultValue(false)]
        public bool IsChanged
        {
            get { return _isChanged; }
            set
            {
                _isChanged = value;
                Helpers.ChangedFieldMarker.Apply(this, value);
            }
        }

        /// <summary>The icon beside the text (Properties.Image).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image Image
        {
            get { return Properties.Image; }
            set
            {
                Properties.Image = value;
                UpdateIcon();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemIconTextEdit Properties
        {
            // The cast holds because CreateRepositoryItem below supplies this editor's properties
            // object as a RepositoryItemIconTextEdit.
            get { return (RepositoryItemIconTextEdit)base.Properties; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemIconTextEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            // Keeps the picture box in step when the image or its alignment change through
            // Properties rather than through the Image property.
            UpdateIcon();
        }

        private void UpdateIcon()
        {
            // Calls that arrive before the constructor has created the picture box return here.
            if (_icon == null) return;
            var image = Properties.Image;
            _icon.Image = image;
            _icon.Visible = image != null;
            // The box is four pixels wider than the image, so a 16-pixel icon gives 20, the same
            // as the initial width.
            if (image != null) _icon.Width = image.Width + 4;
            _icon.Dock = Properties.ImageHorizontalAlignment == ImageHorizontalAlignment.Right ? DockStyle.Right : DockStyle.Left;
            // Sent to the back so that docking gives it its edge before the editor's other docked
            // children.
            _icon.SendToBack();
        }
    }
}
