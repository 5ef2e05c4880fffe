using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Utililities.Controls
{
    /// <summary>Helpers for WinForms controls: layout suspension, centring, thread-safe calls, and enum display names.</summary>
    public static class Extensions
    {
        /// <summary>The display name of an enum value (its [Display] or [Description] text, else its name).</summary>
        public static string GetEnumDisplayName<T>(this T value) where T : struct, Enum
        {
            return EnumExt.GetEnumDisplayName((Enum)(object)value);
        }

        /// <summary>
        /// Holds back the control's layout until the returned object is disposed; then, with performLayout, lays it out
        /// once.
        /// </summary>
        public static IDisposable NoLayout(this Control control, bool performLayout = true)
        {
            control.SuspendLayout();
            return new LayoutSuspension(control, performLayout);
        }

        /// <summary>Puts the control in the middle of its parent.</summary>
        public static void Center(this Control control)
        {
            var parent = control.Parent;
            if (parent == null) return;
            var area = parent.ClientRectangle;
            control.Location = new Point(area.X + (area.Width - control.Width) / 2, area.Y + (area.Height - control.Height) / 2);
        }

        /// <summary>Runs the action on the control's thread; does nothing once the control is disposed.</summary>
        public static void SafeInvoke(this Control control, Action action)
        {
            if (control == null || control.IsDisposed) return;
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(action);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                    if (!control.IsDisposed && control.IsHandleCreated) throw;
                }
            }
            else
            {
                action();
            }
        }

        /// <summary>Whether child is this control or lies inside it.</summary>
        public static bool IsChildControl(this Control control, Control child)
        {
            for (var c = child; c != null; c = c.Parent)
            {
                if (c == control) return true;
            }
            return false;
        }
    
        private sealed class LayoutSuspension : IDisposable
        {
            private Control _control;
            private readonly bool _performLayout;

            public LayoutSuspension(Control control, bool performLayout)
            {
                _control = control;
                _performLayout = performLayout;
            }

            public void Dispose()
            {
                if (_control == null) return;
                _control.ResumeLayout(_performLayout);
                _control = null;
            }
        }
    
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

        /// <summary>A sequence holding just this item (the current row handed to a selection).</summary>
        public static System.Collections.Generic.IEnumerable<T> AsEnumerable<T>(this T item)
        {
            yield return item;
        }
    }
}
