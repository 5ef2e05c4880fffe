using System;

namespace Garvanex.Infrastructure.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Null-safe member access: <c>x.Get(y =&gt; y.Name)</c> is null (or
        /// <paramref name="defaultValue"/>) when x is null.
        /// </summary>
        public static TResult Get<T, TResult>(this T source, Func<T, TResult> getter, TResult defaultValue = default(TResult))
            where T : class
        {
            return source == null ? defaultValue : getter(source);
        }
    }
}
