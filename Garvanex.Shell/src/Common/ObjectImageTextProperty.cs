/*
 * Image-and-text property that rebuilds its text and 16-pixel image from Value on every update,
 * formatting text with TextFormatter and choosing the image through GetImageType.
 */
namespace Garvanex.Shell.Views.Common
{
    using System;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;

    public class ObjectImageTextProperty : ImageTextProperty
    {
        public ObjectImageTextProperty()
            : base(null)
        {
            this.Updating += new EventHandler(ResourceIdProperty_Updating);
        }

        private void ResourceIdProperty_Updating(object sender, EventArgs e)
        {
            this.Text = Conversion.FormatWith(this.Value, TextFormatter);

            // GetImageType must be assigned before the first update, since it is invoked
            // unconditionally here.
            this.Image = ImageHelper.GetImage16(this.GetImageType(this.Value));
        }
        
        public IFormatter TextFormatter { get; set; }

        public Func<object, ImageType> GetImageType { get; set; }
    }
}
