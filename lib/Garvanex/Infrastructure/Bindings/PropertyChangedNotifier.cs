using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Stores property values and announces their changes. A class derives from it to get SetField; a view model
    /// has one (its PropertyChangedNotifier) that announces the changes as the view model's own.
    /// </summary>
    public class PropertyChangedNotifier : INotifyPropertyChanged, IRaisePropertyChanged
    {
        private readonly Action<string> _raise;

        public PropertyChangedNotifier()
        {
        }

        /// <param name="raise">Announces a change on behalf of the owner.</param>
        public PropertyChangedNotifier(Action<string> raise)
        {
            _raise = raise;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Stores the value and announces the change when it differs from the field. Returns whether it changed.</summary>
        public bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        /// <summary>As SetField, for classes that derive from this one.</summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return SetField(ref field, value, propertyName);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            if (_raise != null)
            {
                _raise(propertyName);
                return;
            }
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
