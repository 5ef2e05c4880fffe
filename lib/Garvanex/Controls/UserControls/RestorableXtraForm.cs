/*
 * Keeps the window's placement as a WindowRestoreState. OnLoad applies it before the form appears.
 * OnFormClosing replaces it and raises WindowRestoreStateChanged, whose PropertyChanged naming
 * lets data binding pick up the new value.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A window that comes back where it was: WindowRestoreState (bound to a user setting) is applied when the
    /// window loads, on a screen that still exists, and is updated when it closes.
    /// </summary>
    public class RestorableXtraForm : XtraForm
    {
        private WindowRestoreState _windowRestoreState = new WindowRestoreState();

        public event EventHandler WindowRestoreStateChanged;

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WindowRestoreState WindowRestoreState
        {
            get { return _windowRestoreState; }
            // A null is replaced by an empty state, so the field is never null and IsSet reads
            // false.
            set { _windowRestoreState = value ?? new WindowRestoreState(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            // A state whose bounds meet no screen's working area, as after a monitor is removed,
            // is ignored, and the form opens at its usual start position.
            if (_windowRestoreState.IsSet && Screen.AllScreens.Any(x => x.WorkingArea.IntersectsWith(_windowRestoreState.Bounds)))
            {
                // A manual start position keeps the form on the restored bounds. Maximized is
                // applied after them, so unmaximizing returns the form to those bounds.
                StartPosition = FormStartPosition.Manual;
                Bounds = _windowRestoreState.Bounds;
                if (_windowRestoreState.WindowState == FormWindowState.Maximized)
                    WindowState = FormWindowState.Maximized;
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Handlers run in base.OnFormClosing may cancel, and a cancelled close stores nothing.
            if (e.Cancel) return;
            // When the form is maximized or minimized, Bounds is not its normal-size rectangle, so
            // RestoreBounds is taken instead. A minimized window is stored as Normal so it never
            // reopens minimized.
            WindowRestoreState = new WindowRestoreState
            {
                Bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds,
                WindowState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState
            };
            var handler = WindowRestoreStateChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
