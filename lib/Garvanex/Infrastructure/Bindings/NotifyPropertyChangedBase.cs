using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Base of every view model: raises PropertyChanged, and can hold change notices back while
    /// updates are suspended (they are raised together when updates resume).
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged, IRaisePropertyChanged
    {
        private int _suspendCount;
        private readonly List<string> _pending = new List<string>();

        private PropertyChangedNotifier _propertyChangedNotifier;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>SetField for this view model's fields; the changes are announced as this view model's.</summary>
        protected PropertyChangedNotifier PropertyChangedNotifier
        {
            get { return _propertyChangedNotifier ?? (_propertyChangedNotifier = new PropertyChangedNotifier(OnPropertyChanged)); }
        }

        protected bool IsUpdatesSuspended
        {
            get { return _suspendCount > 0; }
        }

        /// <summary>
        /// Holds PropertyChanged notices back until ResumeUpdates is called as many times.
        /// </summary>
        public void SuspendUpdates()
        {
            _suspendCount++;
        }

        /// <summary>
        /// Ends one SuspendUpdates. When the last one ends, the held notices are raised if
        /// <paramref name="update"/> is true, or dropped otherwise.
        /// </summary>
        public void ResumeUpdates(bool update)
        {
            if (_suspendCount == 0) return;
            if (--_suspendCount > 0) return;

            var pending = _pending.ToArray();
            _pending.Clear();
            if (update)
            {
                foreach (var name in pending)
                    RaisePropertyChanged(name);
                OnUpdatesResumed();
            }
        }

        protected virtual void OnUpdatesResumed()
        {
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (_suspendCount > 0)
            {
                if (!_pending.Contains(propertyName)) _pending.Add(propertyName);
                return;
            }
            RaisePropertyChanged(propertyName);
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(ReflectionHelpers.GetPropertyName(property));
        }

        /// <summary>
        /// Lets a part of the view model (a child property) announce a change of its owner's property.
        /// </summary>
        internal void NotifyPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Raises PropertyChanged now (suspension not looked at); a view model can override it to react to every
        /// change of its properties.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs from the field. Returns
        /// whether it changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>SetProperty under the name of the property it is called from.</summary>
        protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref field, value, propertyName);
        }

        protected bool SetProperty<T>(ref T field, T value, Expression<Func<T>> property)
        {
            return SetProperty(ref field, value, ReflectionHelpers.GetPropertyName(property));
        }

        /// <summary>
        /// For a property kept elsewhere (e.g. on a server object): reads it through
        /// <paramref name="getter"/>, writes it through <paramref name="setter"/> when it differs.
        /// </summary>
        protected bool SetProperty<T>(Func<T> getter, Action<T> setter, T value, Expression<Func<T>> property = null)
        {
            if (EqualityComparer<T>.Default.Equals(getter(), value)) return false;
            setter(value);
            if (property != null) OnPropertyChanged(ReflectionHelpers.GetPropertyName(property));
            return true;
        }
    }
}
