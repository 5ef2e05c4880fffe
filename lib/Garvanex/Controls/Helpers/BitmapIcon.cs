/*
 * Turns a bitmap into an icon through a native icon handle it owns. The constructor creates the
 * handle and the Icon over it, and Dispose disposes the Icon before releasing the handle.
 */
using System;
using System.Drawing;

namespace Garvanex.Controls.Helpers
{
    /// <summary>A window icon made from a bitmap; disposing it frees the icon's handle.</summary>
    public sealed class BitmapIcon : IDisposable
    {
        private readonly IntPtr _handle;

        public BitmapIcon(Bitmap bitmap)
        {
            if (bitmap == null) throw new ArgumentNullException("bitmap");
            // GetHicon creates a new native handle, and Icon.FromHandle does not take ownership of
            // it, so Dispose must destroy it.
            _handle = bitmap.GetHicon();
            Icon = Icon.FromHandle(_handle);
        }

        public Icon Icon { get; private set; }

        public void Dispose()
        {
            // A null Icon marks an earlier Dispose, so the handle is destroyed only once.
            if (Icon == null) return;
            Icon.Dispose();
            Icon = null;
            NativeMethods.DestroyIcon(_handle);
        }

        private static class NativeMethods
        {
            public static void DestroyIcon(IntPtr handle)
            {
                // Off Windows NT the handle is left alone, and any failure of the call is ignored.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
                try
                {
                    DestroyIconWin32(handle);
                }
                catch (Exception)
                {
                }
            }

            [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "DestroyIcon")]
            private static extern bool DestroyIconWin32(IntPtr handle);
        }
    }
}
