using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A HardCommand with the text its button or menu item shows; a change of the text is announced so the
    /// control follows it.
    /// </summary>
    public class HardUiCommand : HardCommand, INotifyPropertyChanged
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
                if (_text == value) return;
                _text = value;
                var handler = PropertyChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs("Text"));
            }
        }
    }
}
