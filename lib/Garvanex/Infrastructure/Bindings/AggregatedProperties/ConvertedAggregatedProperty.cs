using System;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// An aggregated value edited in another form than the objects hold (a port typed as text): the converter
    /// turns the edited value into the objects' value when it is saved.
    /// </summary>
    public class ConvertedAggregatedProperty : SimpleAggregatedProperty<object>
    {
        private readonly Func<object, object> _converter;

        public ConvertedAggregatedProperty(IPropertyWrapper propertyWrapper, Func<object, object> converter)
            : base(propertyWrapper)
        {
            _converter = converter;
        }

        protected override object ConvertTo(object value)
        {
            return _converter != null ? _converter(value) : value;
        }
    }
}
