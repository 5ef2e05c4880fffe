using System.ComponentModel;
using System.Globalization;

namespace Garvanex.Infrastructure.Ui
{
    /// <summary>A point as a property grid edits it (X and Y as sub-properties).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public struct UiPointF
    {
        public UiPointF(float x, float y) : this()
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0}; {1}", X, Y);
        }
    }
}
