using System;
using System.Globalization;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>A BaseProperty whose values are of type T: a value of another type (an editor's text or decimal) is converted.</summary>
    public class BaseProperty<T> : BaseProperty
    {
        public BaseProperty()
        {
        }

        public BaseProperty(object value)
            : base(value)
        {
        }

        protected override object Coerce(object value)
        {
            if (value == null || value is T)
                return value;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum)
                return Enum.ToObject(type, value);
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return value;
            }
            catch (InvalidCastException)
            {
                return value;
            }
        }
    }
}
