/*
 * Makes a styled button that restyles itself when its GarvanexControlProperties change. ImageSize
 * rescales the current image to a chosen size. ImageToTextAlignment maps twelve alignments onto
 * four text-image relations, depending on the side the image is on.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>A button with the product's style.</summary>
    public class GarvanexSimpleButton : SimpleButton, IGarvanexControl
    {
        public GarvanexSimpleButton()
        {
            GarvanexControlProperties = new GarvanexControlProperties();
            GarvanexControlProperties.Changed += (s, e) => Helpers.ControlStyles.Apply(this, GarvanexControlProperties);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GarvanexControlProperties GarvanexControlProperties { get; private set; }

        private Size _imageSize;

        /// <summary>The size the image is drawn at (empty: its own size).</summary>
        public Size ImageSize
        {
            get { return _imageSize; }
            set
            {
                _imageSize = value;
                // The image is swapped for a resized copy only when the size is non-empty and
                // differs from the image's size. For example, a 32x32 image with ImageSize 16x16
                // becomes a new 16x16 bitmap. Size.Empty leaves the image as it is, and an image
                // assigned after ImageSize is not rescaled by this setter.
                if (!value.IsEmpty && Image != null && Image.Size != value) Image = new Bitmap(Image, value);
            }
        }

        /// <summary>Where the image sits beside the text.</summary>
        public ImageAlignToText ImageToTextAlignment
        {
            get { return _imageToTextAlignment; }
            set
            {
                _imageToTextAlignment = value;
                // Only the side in each name counts: LeftTop, LeftCenter and LeftBottom all give
                // ImageBeforeText. A value outside these twelve leaves TextImageRelation
                // unchanged.
                switch (value)
                {
                    case ImageAlignToText.LeftTop: case ImageAlignToText.LeftCenter: case ImageAlignToText.LeftBottom:
                        TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageAlignToText.RightTop: case ImageAlignToText.RightCenter: case ImageAlignToText.RightBottom:
                        TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageAlignToText.TopLeft: case ImageAlignToText.TopCenter: case ImageAlignToText.TopRight:
                        TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageAlignToText.BottomLeft: case ImageAlignToText.BottomCenter: case ImageAlignToText.BottomRight:
                        TextImageRelation = TextImageRelation.TextAboveImage; break;
                }
            }
        }

        private ImageAlignToText _imageToTextAlignment;
    }
}
