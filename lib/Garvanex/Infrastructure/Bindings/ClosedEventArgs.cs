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

        /// <summary>Whether the dialog was closed accepted (OK).</summary>
        public bool IsAccepted
        {
            get { return Result != null && Result.IsSuccess; }
        }
    }
}
