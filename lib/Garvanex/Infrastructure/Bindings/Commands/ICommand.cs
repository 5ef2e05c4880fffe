using System;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A command a view binds to a button: it runs an action and tells whether it may run now.
    /// </summary>
    public interface ICommand
    {
        event EventHandler CanExecuteChanged;

        bool CanExecute(object parameter);

        void Execute(object parameter);

        /// <summary>
        /// Raises CanExecuteChanged so bound controls read CanExecute again.
        /// </summary>
        void RaiseCanExecuteChanged();
    }
}
