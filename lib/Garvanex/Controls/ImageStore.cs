using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace Garvanex.Controls
{
    /// <summary>
    /// The icons of one size, one per ImageType, in an image collection whose index is the ImageType's value (so
    /// grids show a column of ImageType as its icon). Icons not supplied are blank.
    /// </summary>
    public class ImageStore
    {
        private readonly Dictionary<ImageType, Image> _images = new Dictionary<ImageType, Image>();

        public ImageStore(int size)
        {
            Size = new Size(size, size);
            ImageCollection = new ImageCollection { ImageSize = Size };
            foreach (ImageType imageType in Enum.GetValues(typeof(ImageType)))
            {
                var image = new Bitmap(size, size);
                _images[imageType] = image;
                ImageCollection.AddImage(image, imageType.ToString());
            }
        }

        public Size Size { get; private set; }

        public ImageCollection ImageCollection { get; private set; }

        public Image this[ImageType imageType]
        {
            get { return _images[imageType]; }
        }

        public bool Contains(ImageType imageType)
        {
            return _images.ContainsKey(imageType);
        }

        /// <summary>Replaces the icon of imageType (programs that ship art call this at start).</summary>
        public void SetImage(ImageType imageType, Image image)
        {
            _images[imageType] = image;
            ImageCollection.Images[(int)imageType] = image;
        }
    }
}
