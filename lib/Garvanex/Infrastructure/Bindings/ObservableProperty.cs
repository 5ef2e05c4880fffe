using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A value that says when it changes: a view keeps the value a command binding passes (such as the selected text)
    /// in one, and the binding reads <see cref="Value"/> when the command runs.
    /// </summary>
    public class ObservableProperty : INotifyPropertyChanged
    {
        private object _value;

        public ObservableProperty()
        {
        }

        public ObservableProperty(object value)
        {
            _value = value;
        }

        public object Value
        {
            get { return _value; }
            set
            {
                if (Equals(_value, value))
                {
                    return;
                }
                _value = value;
                var valueChanged = ValueChanged;
                if (valueChanged != null)
                {
                    valueChanged(this, EventArgs.Empty);
                }
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }

        public event EventHandler ValueChanged;

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
