using System;
using System.Linq.Expressions;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// One edited value of a page (a field of a bulk edit): the value, the value it was reset to (IsChanged
    /// compares them), whether it is read-only and its own validation rules. Updating is raised whenever the value
    /// changes, before the change is announced, so derived texts can follow it.
    /// </summary>
    public class BaseProperty : ChangeableViewModel
    {
        private object _value;
        private object _resetValue;
        private bool _isReadOnly;
        private bool _isEditable = true;

        public BaseProperty()
            : this(null)
        {
        }

        public BaseProperty(object value)
        {
            _value = _resetValue = value;
        }

        public event EventHandler Updating;

        public object Value
        {
            get { return _value; }
            set
            {
                value = Coerce(value);
                if (Equals(_value, value))
                    return;
                _value = value;
                OnValueChanged();
            }
        }

        /// <summary>False while there is no value (the edited objects disagree, or none was given).</summary>
        public bool HasValue
        {
            get { return _value != null; }
        }

        public bool IsChanged
        {
            get { return !Equals(_value, _resetValue); }
        }

        /// <summary>Whether the field can be edited at all (its editor is enabled).</summary>
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                if (_isEditable == value) return;
                _isEditable = value;
                OnPropertyChanged("IsEditable");
            }
        }

        public bool IsReadnly
        {
            get { return _isReadOnly; }
        }

        public void SetReadOnly(bool isReadOnly = true)
        {
            if (_isReadOnly == isReadOnly)
                return;
            _isReadOnly = isReadOnly;
            OnPropertyChanged("IsReadnly");
        }

        /// <summary>Takes the value as the unchanged one.</summary>
        public void Reset(object value = null)
        {
            _value = _resetValue = Coerce(value);
            OnValueChanged();
        }

        /// <summary>The value as this property keeps it (an editor may hand over another type).</summary>
        protected virtual object Coerce(object value)
        {
            return value;
        }

        protected virtual void OnUpdating()
        {
            var handler = Updating;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private void OnValueChanged()
        {
            OnUpdating();
            OnPropertyChanged("Value");
            OnPropertyChanged("HasValue");
            OnPropertyChanged("IsChanged");
            UpdateState();
        }
    }
}
