using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.CustomIconTextEdit
{
    /// <summary>The settings of an icon text editor: a text editor with an icon.</summary>
    public class RepositoryItemIconTextEdit : RepositoryItemTextEdit
    {
        private Image _image;
        private ImageHorizontalAlignment _imageHorizontalAlignment;

        [DefaultValue(null)]
        public Image Image
        {
            get { return _image; }
            set { _image = value; OnIconChanged(); }
        }

        [DefaultValue(typeof(ImageHorizontalAlignment), "Left")]
        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return _imageHorizontalAlignment; }
            set { _imageHorizontalAlignment = value; OnIconChanged(); }
        }

        private void OnIconChanged()
        {
            if (OwnerEdit != null) OwnerEdit.Invalidate(true);
        }
    }
}
