/*
 * Extension methods that convert geometry and colour between System.Drawing, the WPF
 * System.Windows types and SharpDX, and that scale points and sizes between absolute values and
 * parts (0..1) of a size. Conversions from double to float lose precision. ToAbsolute and
 * ToRelative undo each other while the size is positive.
 */
using System.Drawing;
using WSize = System.Windows.Size;
using WPoint = System.Windows.Point;
using WVector = System.Windows.Vector;

namespace Garvanex.D2D
{
    /// <summary>Conversions between the WinForms, WPF and SharpDX geometry and colour types the scenes use.</summary>
    public static class HelpersD2D
    {
        /// <summary>
        /// Adds a reference to a native object wrapped from a pointer it does not own, so disposing the wrapper
        /// leaves the object to its owner.
        /// </summary>
        public static int AddReference(this SharpDX.ComObject comObject)
        {
            // The cast reaches the IUnknown member, which raises the native reference count and
            // returns the new count.
            return ((SharpDX.IUnknown)comObject).AddReference();
        }

        public static Color ToColor(this SharpDX.Color color)
        {
            // System.Drawing takes alpha first and SharpDX takes it last: SharpDX (R 255, G 0, B
            // 0, A 96) becomes FromArgb(96, 255, 0, 0).
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static SharpDX.Color ToColor(this Color color)
        {
            // This is the reverse order: FromArgb(96, 255, 0, 0) becomes new SharpDX.Color(255, 0,
            // 0, 96).
            return new SharpDX.Color(color.R, color.G, color.B, color.A);
        }

        public static WSize ToWindowsSize(this SizeF size)
        {
            return new WSize(size.Width, size.Height);
        }

        public static WSize ToSize(this Size size)
        {
            // The int width and height widen to double without any loss.
            return new WSize(size.Width, size.Height);
        }

        public static SizeF ToSizeF(this WSize size)
        {
            // Narrowing to float keeps about seven significant digits.
            return new SizeF((float)size.Width, (float)size.Height);
        }

        public static PointF ToPointF(this WPoint point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }

        public static WPoint ToPoint(this PointF point)
        {
            return new WPoint(point.X, point.Y);
        }

        public static WVector ToVector(this WSize size)
        {
            return new WVector(size.Width, size.Height);
        }

        /// <summary>A point given in parts of <paramref name="size"/> (0..1) made absolute.</summary>
        public static WPoint ToAbsolute(this WPoint point, WSize size)
        {
            // For example, (0.5, 0.25) in a 200 x 100 size becomes (100, 25).
            return new WPoint(point.X * size.Width, point.Y * size.Height);
        }

        public static WSize ToAbsolute(this WSize value, WSize size)
        {
            return new WSize(value.Width * size.Width, value.Height * size.Height);
        }

        /// <summary>A point made relative to <paramref name="size"/> (0..1); an empty size leaves it as it is.</summary>
        public static WPoint ToRelative(this WPoint point, WSize size)
        {
            // For example, (100, 25) over 200 x 100 becomes (0.5, 0.25). Over a zero width, X
            // stays 100.
            return new WPoint(Divide(point.X, size.Width), Divide(point.Y, size.Height));
        }

        public static WSize ToRelative(this WSize value, WSize size)
        {
            return new WSize(Divide(value.Width, size.Width), Divide(value.Height, size.Height));
        }

        public static SharpDX.Size2F ToSize2F(this WSize size)
        {
            return new SharpDX.Size2F((float)size.Width, (float)size.Height);
        }

        public static SharpDX.Size2F ToSize2F(this Garvanex.Infrastructure.Ui.UiSizeF size)
        {
            return new SharpDX.Size2F(size.Width, size.Height);
        }

        public static WSize ToSize(this SharpDX.Size2F size)
        {
            return new WSize(size.Width, size.Height);
        }

        public static SharpDX.Size2F ToSize2F(this SizeF size)
        {
            return new SharpDX.Size2F(size.Width, size.Height);
        }

        public static WPoint ToPoint(this SharpDX.Vector2 vector)
        {
            return new WPoint(vector.X, vector.Y);
        }

        public static WPoint Center(this System.Windows.Rect rect)
        {
            // For example, Rect(10, 20, 100, 50) has its centre at (60, 45).
            return new WPoint(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        public static SharpDX.Vector2 ToVector2(this WPoint point)
        {
            return new SharpDX.Vector2((float)point.X, (float)point.Y);
        }

        public static SharpDX.RectangleF ToRectangleF(this System.Windows.Rect rect)
        {
            return new SharpDX.RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }

        private static double Divide(double value, double by)
        {
            // A zero, negative or NaN divisor fails the test, so value comes back unchanged:
            // Divide(50, 0) is 50, not infinity.
            return by > 0 ? value / by : value;
        }
    }
}
