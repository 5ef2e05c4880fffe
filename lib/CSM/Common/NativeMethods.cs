using System;
using System.Runtime.InteropServices;

namespace CSM.Common
{
    /// <summary>
    /// user32 calls the CSM windows use to place a window over a whole monitor (Windows only).
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// The Win32 value -1 puts the window above all non-topmost windows.
        /// </summary>
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        public const uint SWP_SHOWWINDOW = 0x0040;

        public enum MonitorFromFlag : uint
        {
            /// <summary>
            /// This returns the closest monitor when the window lies on none.
            /// </summary>
            MONITOR_DEFAULTTONEAREST = 0x00000002,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// This is a class rather than a struct, so the [In, Out] parameter passes it by reference
        /// and the results come back in it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MONITORINFO
        {
            /// <summary>
            /// GetMonitorInfo fails unless cbSize is set before the call. Here it is 40 bytes (4 +
            /// 16 + 16 + 4).
            /// </summary>
            public int cbSize = Marshal.SizeOf(typeof(MONITORINFO));
            public RECT rcMonitor;
            /// <summary>
            /// rcWork is the monitor minus the taskbar and docked bars. rcMonitor is the whole
            /// screen.
            /// </summary>
            public RECT rcWork;
            public uint dwFlags;
        }

        /// <summary>
        /// With SetLastError, Marshal.GetLastWin32Error gives the reason after a false return.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPos(IntPtr handle, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromWindow(IntPtr handle, uint flags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetMonitorInfo(IntPtr hMonitor, [In, Out] MONITORINFO info);
    }
}
