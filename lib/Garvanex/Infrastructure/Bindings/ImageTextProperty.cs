using System.Drawing;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A value shown as a text and an image (an id shown as the object's title and icon); the owner sets both on Updating.</summary>
    public class ImageTextProperty : BaseProperty
    {
        private string _text;
        private Image _image;

        public ImageTextProperty()
        {
        }

        public ImageTextProperty(object value)
            : base(value)
        {
        }

        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value, "Text"); }
        }

        public Image Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value, "Image"); }
        }
    }
}
