using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// Shows whether a command can execute (with a given parameter) as a property, Value, that
    /// raises PropertyChanged when it changes, so a control's Enabled can be bound to it.
    /// Dispose stops following the command.
    /// </summary>
    public class CommandToPropertyWrapper : INotifyPropertyChanged, IDisposable
    {
        private readonly ICommand _command;
        private readonly object _parameter;
        private bool _value;

        public CommandToPropertyWrapper(ICommand command, object parameter)
        {
            if (command == null) throw new ArgumentNullException("command");
            _command = command;
            _parameter = parameter;
            _command.CanExecuteChanged += Command_CanExecuteChanged;
            _value = _command.CanExecute(_parameter);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Whether the command can execute with the wrapper's parameter.</summary>
        public bool Value
        {
            get { return _value; }
        }

        private void Command_CanExecuteChanged(object sender, EventArgs e)
        {
            var value = _command.CanExecute(_parameter);
            if (value == _value) return;
            _value = value;
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs("Value"));
        }

        public void Dispose()
        {
            _command.CanExecuteChanged -= Command_CanExecuteChanged;
        }
    }
}
