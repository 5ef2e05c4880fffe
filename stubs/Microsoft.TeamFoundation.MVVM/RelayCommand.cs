// Stand-in for Microsoft.TeamFoundation.MVVM.RelayCommand (that package is not served): only the members the
// callers use. CanExecuteChanged follows WPF's CommandManager, as the callers' InvalidateRequerySuggested expects.
using System;
using System.Windows.Input;

namespace Microsoft.TeamFoundation.MVVM
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action execute)
            : this(execute == null ? null : new Action<object>(_ => execute()), null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
