using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Utililities.Controls
{
    public static class ControlExtensions
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Stops layout and painting of the control until the returned object is disposed; then
        /// lays it out and repaints it once.
        /// </summary>
        public static IDisposable NoRedraw(this Control control)
        {
            return new RedrawSuspension(control);
        }

        private sealed class RedrawSuspension : IDisposable
        {
            private readonly Control _control;
            private readonly bool _redrawStopped;
            private bool _disposed;

            public RedrawSuspension(Control control)
            {
                _control = control;
                control.SuspendLayout();
                _redrawStopped = SetRedraw(control, false);
            }

            public void Dispose()
            {
                if (_disposed) return;
                _disposed = true;
                if (_redrawStopped) SetRedraw(_control, true);
                _control.ResumeLayout(true);
                _control.Invalidate(true);
            }

            /// <summary>
            /// Sends WM_SETREDRAW where the platform has it (Windows); elsewhere only layout is
            /// held back.
            /// </summary>
            private static bool SetRedraw(Control control, bool redraw)
            {
                if (!control.IsHandleCreated || Environment.OSVersion.Platform != PlatformID.Win32NT) return false;
                try
                {
                    SendMessage(control.Handle, WM_SETREDRAW, new IntPtr(redraw ? 1 : 0), IntPtr.Zero);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
