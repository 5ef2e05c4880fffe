using System;
using System.Drawing;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>A window icon made from a bitmap; disposing it frees the icon's native handle.</summary>
    public sealed class BitmapIcon : IDisposable
    {
        private readonly Bitmap _bitmap;

        public BitmapIcon(Bitmap bitmap)
        {
            _bitmap = bitmap;
            Icon = Icon.FromHandle(bitmap.GetHicon());
        }

        public Icon Icon { get; private set; }

        public void Dispose()
        {
            if (Icon == null) return;
            Icon.Dispose();
            Icon = null;
            _bitmap.Dispose();
        }
    }
}
