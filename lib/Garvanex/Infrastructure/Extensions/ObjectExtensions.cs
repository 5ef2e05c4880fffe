using System;

namespace Garvanex.Infrastructure.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Null-safe member access: <c>x.Get(y =&gt; y.Name)</c> is null (or the given default) when x is null. This
        /// form has no optional parameter, so it can stand in an expression tree.
        /// </summary>
        public static TResult Get<T, TResult>(this T source, Func<T, TResult> getter)
            where T : class
        {
            return Get(source, getter, default(TResult));
        }

        public static TResult Get<T, TResult>(this T source, Func<T, TResult> getter, TResult defaultValue)
            where T : class
        {
            return source == null ? defaultValue : getter(source);
        }

        /// <summary>Null-safe member access for a value member: null when x is null.</summary>
        public static TResult? GetNullable<T, TResult>(this T source, Func<T, TResult> getter)
            where T : class where TResult : struct
        {
            return source == null ? (TResult?)null : getter(source);
        }

        public static TResult? GetNullable<T, TResult>(this T source, Func<T, TResult?> getter)
            where T : class where TResult : struct
        {
            return source == null ? null : getter(source);
        }

        /// <summary>The attributes of type T on the object's class (and, with inherit, its base classes).</summary>
        public static T[] GetClassAttributes<T>(this object source, bool inherit = true) where T : Attribute
        {
            if (source == null) return new T[0];
            return (T[])source.GetType().GetCustomAttributes(typeof(T), inherit);
        }
    }
}
