using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Tells that a dialog view model was closed and with which result.
    /// </summary>
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(ViewDialogResult result)
        {
            Result = result;
        }

        public ViewDialogResult Result { get; private set; }
    }
}
