using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// What a dialog window needs from the view model of the view it hosts: a caption, whether
    /// the user may close it, and the Closing/Closed requests the view model raises.
    /// </summary>
    public interface IDialogViewModel : INotifyPropertyChanged
    {
        string Caption { get; }

        bool CanClose { get; }

        ViewDialogResult Result { get; }

        event EventHandler<ClosingEventArgs> Closing;

        event EventHandler<ClosedEventArgs> Closed;

        /// <summary>
        /// Asks to close; <paramref name="isAccepted"/> tells whether the dialog ends with OK.
        /// Returns false when a Closing handler refused.
        /// </summary>
        bool Close(bool isAccepted);
    }
}
