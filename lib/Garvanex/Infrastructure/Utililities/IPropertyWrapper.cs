using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>Reads and writes one property of an object, whatever the object's type.</summary>
    public interface IPropertyWrapper
    {
        string Name { get; }

        Type ValueType { get; }

        object GetValue(object item);

        /// <summary>Writes the value, converted to the property's type when it has another one.</summary>
        void SetValue(object item, object value);
    }
}
