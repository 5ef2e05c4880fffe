using System.Collections.Generic;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// A value of one property of one object, edited apart from it: Read takes it, Save writes it back, and
    /// IsChanged says whether it differs from what was read.
    /// </summary>
    public class SimpleProperty<T> : NotifyPropertyChangedBase, IProperty
    {
        private readonly IPropertyWrapper _propertyWrapper;
        private T _value;
        private T _readValue;

        public SimpleProperty(IPropertyWrapper propertyWrapper, T defaultValue = default(T))
        {
            _propertyWrapper = propertyWrapper;
            _value = _readValue = defaultValue;
        }

        public string DisplayName { get; set; }

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnValueChanged();
            }
        }

        /// <summary>A single object always gives a value.</summary>
        public bool IsValue
        {
            get { return true; }
        }

        public bool IsChanged
        {
            get { return !EqualityComparer<T>.Default.Equals(_value, _readValue); }
        }

        public void Read(object item)
        {
            var value = _propertyWrapper.GetValue(item);
            _readValue = value is T ? (T)value : default(T);
            Reset();
        }

        public void Reset()
        {
            _value = _readValue;
            OnValueChanged();
        }

        public void Save(object item)
        {
            _propertyWrapper.SetValue(item, _value);
        }

        protected virtual void OnValueChanged()
        {
            OnPropertyChanged("Value");
            OnPropertyChanged("IsChanged");
        }
    }
}
