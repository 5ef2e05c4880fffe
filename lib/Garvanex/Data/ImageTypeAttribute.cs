using System;
using System.Linq;

namespace Garvanex.Data
{
    /// <summary>The icon of an enum value (a page, a view, an object kind).</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ImageTypeAttribute : Attribute
    {
        public ImageTypeAttribute(ImageType imageType)
        {
            ImageType = imageType;
        }

        public ImageType ImageType { get; private set; }

        /// <summary>The icon given to value by this attribute, or ImageType.None.</summary>
        public static ImageType GetImageType(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : field.GetCustomAttributes(typeof(ImageTypeAttribute), false).Cast<ImageTypeAttribute>().FirstOrDefault();
            return attribute != null ? attribute.ImageType : ImageType.None;
        }
    }
}
