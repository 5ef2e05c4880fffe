using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A request to close a dialog; a handler sets Cancel to keep it open.
    /// </summary>
    public class ClosingEventArgs : CancelEventArgs
    {
        public ClosingEventArgs(bool isAccepted)
        {
            IsAccepted = isAccepted;
        }

        /// <summary>
        /// True when the dialog closes with OK, false for cancel or the close box.
        /// </summary>
        public bool IsAccepted { get; private set; }
    }
}
