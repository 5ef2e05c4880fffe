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

        /// <summary>
        /// The dialog was closed by accepting it (Exit, OK), not by cancelling.
        /// </summary>
        public bool IsAccepted
        {
            get { return Result != null && Result; }
        }
    }
}
