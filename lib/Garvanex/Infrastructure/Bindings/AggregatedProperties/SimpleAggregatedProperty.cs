using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// A value of one property of many objects. Read gives the value when every object has the same one, and
    /// no value (IsValue false, Value the default) when they differ. Setting Value marks it changed when it
    /// differs from what was read; Save writes it to an object.
    /// </summary>
    public class SimpleAggregatedProperty<T> : NotifyPropertyChangedBase, IAggregatedProperty
    {
        private readonly IPropertyWrapper _propertyWrapper;
        private readonly T _defaultValue;
        private T _value;
        private bool _isValue;
        private T _readValue;
        private bool _isReadValue;
        private bool _isEdited;

        public SimpleAggregatedProperty(IPropertyWrapper propertyWrapper, T defaultValue = default(T))
        {
            _propertyWrapper = propertyWrapper;
            _defaultValue = defaultValue;
            _value = _readValue = defaultValue;
        }

        /// <summary>Before each object is written: a handler may change the value for that object.</summary>
        public event EventHandler<PropertyBeforeSaveEventArgs> BeforeSave;

        /// <summary>Asked by IsChanged after the value's own answer.</summary>
        public event EventHandler<PropertyGetIsChangedEventArgs> GetIsChangedCallback;

        public IPropertyWrapper PropertyWrapper
        {
            get { return _propertyWrapper; }
        }

        public string DisplayName { get; set; }

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _isValue = true;
                _isEdited = !_isReadValue || !EqualityComparer<T>.Default.Equals(value, _readValue);
                // Raised even for an equal value, so that listeners re-evaluate IsChanged.
                OnValueChanged();
            }
        }

        /// <summary>False when the objects read had different values and none was entered since.</summary>
        public bool IsValue
        {
            get { return _isValue; }
        }

        public bool IsChanged
        {
            get
            {
                var args = new PropertyGetIsChangedEventArgs(_isEdited);
                var handler = GetIsChangedCallback;
                if (handler != null) handler(this, args);
                return args.IsChanged;
            }
        }

        public void Read(IEnumerable items)
        {
            var values = (items ?? Enumerable.Empty<object>()).Cast<object>().Select(x => ConvertFrom(_propertyWrapper.GetValue(x))).ToList();
            _isReadValue = values.Count > 0 && values.All(x => EqualityComparer<T>.Default.Equals(x, values[0]));
            _readValue = _isReadValue ? values[0] : _defaultValue;
            Reset();
        }

        /// <summary>Reads the value of one object.</summary>
        public void Read(object item)
        {
            Read(new[] { item });
        }

        public void Reset()
        {
            _value = _readValue;
            _isValue = _isReadValue;
            _isEdited = false;
            OnValueChanged();
        }

        public void Save(object item)
        {
            var args = new PropertyBeforeSaveEventArgs(item, _value);
            var handler = BeforeSave;
            if (handler != null) handler(this, args);
            _propertyWrapper.SetValue(item, ConvertTo(args.Value));
        }

        /// <summary>The value as written to the objects.</summary>
        protected virtual object ConvertTo(object value)
        {
            return value;
        }

        protected virtual void OnValueChanged()
        {
            OnPropertyChanged("Value");
            OnPropertyChanged("IsValue");
            OnPropertyChanged("IsChanged");
        }

        private static T ConvertFrom(object value)
        {
            return value is T ? (T)value : default(T);
        }
    }
}
