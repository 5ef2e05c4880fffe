using System.Drawing;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Controls.Editors
{
    /// <summary>The settings of an icon text editor: a text editor's settings plus the icon and where it sits.</summary>
    public class RepositoryItemIconTextEdit : RepositoryItemTextEdit
    {
        private Image _image;
        private ImageHorizontalAlignment _imageHorizontalAlignment;

        public Image Image
        {
            get { return _image; }
            set { _image = value; OnPropertiesChanged(); }
        }

        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return _imageHorizontalAlignment; }
            set { _imageHorizontalAlignment = value; OnPropertiesChanged(); }
        }
    }
}
