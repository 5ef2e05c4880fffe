using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NORVITRA.Controls.Common
{
    /// <summary>
    /// Base for bindable classes: SetProperty stores a new value and raises PropertyChanged only when the value
    /// really changes, and tells the caller whether it did.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
