/*
 * Adds to the delegate command a Text that a button or menu item can show; setting Text to a
 * different string raises PropertyChanged for "Text". CanExecute, Execute and
 * RaiseCanExecuteChanged all come from HardCommand.
 */
using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>A command built from delegates (as HardCommand) that carries its button text.</summary>
    public class HardUiCommand : HardCommand, IUiCommand, IRaiseCanExecuteChanged
    {
        private string _text;

        public HardUiCommand(Action execute, Func<bool> canExecute = null, string text = null)
            : base(execute, canExecute)
        {
            _text = text;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                // An equal string, compared by value, raises nothing, so setting the same text
                // again causes no refresh of bound controls.
                if (_text == value) return;
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
