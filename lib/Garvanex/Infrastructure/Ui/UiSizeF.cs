using System.ComponentModel;
using System.Globalization;

namespace Garvanex.Infrastructure.Ui
{
    /// <summary>A size as a property grid edits it (Width and Height as sub-properties).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public struct UiSizeF
    {
        public UiSizeF(float width, float height) : this()
        {
            Width = width;
            Height = height;
        }

        public float Width { get; set; }

        public float Height { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} x {1}", Width, Height);
        }
    }
}
