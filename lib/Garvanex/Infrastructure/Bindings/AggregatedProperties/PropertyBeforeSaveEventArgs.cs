using System;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>Raised before a value is written to an object; the handler may change the value written.</summary>
    public class PropertyBeforeSaveEventArgs : EventArgs
    {
        public PropertyBeforeSaveEventArgs(object @object, object value)
        {
            Object = @object;
            Value = value;
        }

        public object Object { get; private set; }

        public object Value { get; set; }
    }
}
