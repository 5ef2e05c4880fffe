/*
 * Wraps one property picked by a lambda, so callers can read and write it through reflection,
 * either typed or through the object-based interface. The constructor resolves the PropertyInfo
 * once. The untyped SetValue converts the incoming value to TValue before the typed setter runs.
 * IsNonPublic decides whether a non-public setter may be used.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// One property of TItem, named by an expression (x => x.Title), read and written through reflection.
    /// </summary>
    public class PropertyWrapper<TItem, TValue> : IPropertyWrapper
    {
        private readonly PropertyInfo _property;

        /// <param name="property">x => x.Property</param>
        /// <param name="isNonPublic">Whether the property may have non-public accessors (a private property of a view model).</param>
        public PropertyWrapper(Expression<Func<TItem, TValue>> property, bool isNonPublic = false)
        {
            var member = property.Body as MemberExpression;
            // A lambda such as x => (object)x.Id wraps the member in a Convert node, so the member
            // is also looked for inside that node.
            if (member == null && property.Body is UnaryExpression)
                member = ((UnaryExpression)property.Body).Operand as MemberExpression;
            _property = member == null ? null : member.Member as PropertyInfo;
            if (_property == null)
                throw new ArgumentException("The expression must name a property.", "property");
            IsNonPublic = isNonPublic;
        }

        public bool IsNonPublic { get; private set; }

        public string Name
        {
            get { return _property.Name; }
        }

        public Type ValueType
        {
            get { return typeof(TValue); }
        }

        public TValue GetValue(TItem item)
        {
            return (TValue)_property.GetValue(item, null);
        }

        public void SetValue(TItem item, TValue value)
        {
            // When IsNonPublic is false, only a public setter is found; a private or missing
            // setter throws here on write, not at construction.
            var setter = _property.GetSetMethod(IsNonPublic);
            if (setter == null)
                throw new InvalidOperationException(string.Format("The property {0} cannot be written.", Name));
            setter.Invoke(item, new object[] { value });
        }

        object IPropertyWrapper.GetValue(object item)
        {
            return GetValue((TItem)item);
        }

        void IPropertyWrapper.SetValue(object item, object value)
        {
            SetValue((TItem)item, ConvertValue(value));
        }

        private static TValue ConvertValue(object value)
        {
            if (value == null)
                return default(TValue);
            if (value is TValue)
                return (TValue)value;
            // A nullable target converts to its underlying type: the string "5" with TValue int?
            // becomes int 5, which the cast then turns into int?.
            var type = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);
            if (type.IsEnum)
                return (TValue)Enum.ToObject(type, value);
            return (TValue)Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
