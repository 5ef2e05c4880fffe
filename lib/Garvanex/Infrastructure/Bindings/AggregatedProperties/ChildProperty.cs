using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// A SimpleProperty shown through a property of its owner (the editor's Login shows LoginProperty.Value): a
    /// change of the value is announced as a change of the owner's property.
    /// </summary>
    public class ChildProperty<TOwner, T> : SimpleProperty<T> where TOwner : NotifyPropertyChangedBase
    {
        private readonly TOwner _owner;
        private readonly string _ownerPropertyName;

        public ChildProperty(IPropertyWrapper propertyWrapper, TOwner owner, Expression<Func<TOwner, T>> ownerProperty, T defaultValue = default(T))
            : base(propertyWrapper, defaultValue)
        {
            _owner = owner;
            _ownerPropertyName = ReflectionHelpers.GetPropertyName(ownerProperty);
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            if (_owner != null)
                _owner.NotifyPropertyChanged(_ownerPropertyName);
        }
    }
}
