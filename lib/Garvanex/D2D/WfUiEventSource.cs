/*
 * Relays the mouse and key events of one WinForms control through the IUiEventSource events, with
 * this object as the sender and the control's own event arguments. The constructor subscribes to
 * the control once. Subscribers of this object can still come and go, because each relay reads the
 * current event delegate at the moment the control fires.
 */
using System;
using System.Windows.Forms;

namespace Garvanex.D2D
{
    /// <summary>Input of a WinForms control, handed to a scene controller.</summary>
    public class WfUiEventSource : IUiEventSource
    {
        private readonly Control _control;

        public WfUiEventSource(Control control)
        {
            _control = control;
            // Focusing first on a press lets the control receive the KeyDown events that follow.
            _control.MouseDown += (s, e) => { _control.Focus(); Raise(MouseDown, e); };
            _control.MouseMove += (s, e) => Raise(MouseMove, e);
            _control.MouseUp += (s, e) => Raise(MouseUp, e);
            _control.MouseWheel += (s, e) => Raise(MouseWheel, e);
            _control.MouseDoubleClick += (s, e) => Raise(MouseDoubleClick, e);
            _control.KeyDown += (s, e) => { var h = KeyDown; if (h != null) h(this, e); };
            _control.MouseLeave += (s, e) => { var h = MouseLeave; if (h != null) h(this, e); };
        }

        public Control Control
        {
            get { return _control; }
        }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;
        public event MouseEventHandler MouseDoubleClick;
        public event KeyEventHandler KeyDown;
        public event EventHandler MouseLeave;

        public Keys ModifierKeys
        {
            // Control.ModifierKeys is the keyboard state at the time of the call, not a state tied
            // to this control.
            get { return Control.ModifierKeys; }
        }

        public void SetCursor(Cursor cursor)
        {
            // A null cursor falls back to the default arrow.
            _control.Cursor = cursor ?? Cursors.Default;
        }

        private void Raise(MouseEventHandler handler, MouseEventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
