using System;
using System.Windows.Forms;

namespace Garvanex.D2D
{
    /// <summary>The mouse and keyboard input a controller edits its scene with.</summary>
    public interface IUiEventSource
    {
        event MouseEventHandler MouseDown;
        event MouseEventHandler MouseMove;
        event MouseEventHandler MouseUp;
        event MouseEventHandler MouseWheel;
        event MouseEventHandler MouseDoubleClick;
        event KeyEventHandler KeyDown;
        event EventHandler MouseLeave;

        /// <summary>Keys held down at the time of the last event.</summary>
        Keys ModifierKeys { get; }

        void SetCursor(Cursor cursor);
    }
}
