/*
 * Builds a typed PropertyWrapper from a lambda that names a property, passing the lambda and the
 * non-public flag to its constructor.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings.AggregatedProperties
{
    public static class PropertyWrapperFactory
    {
        /// <summary>The wrapper of the property the expression names (x => x.Title).</summary>
        public static PropertyWrapper<TItem, TValue> CreatePropertyWrapper<TItem, TValue>(Expression<Func<TItem, TValue>> property, bool isNonPublic = false)
        {
            // Unlike the constructor, this generic method lets C# infer TItem and TValue from the
            // lambda.
            return new PropertyWrapper<TItem, TValue>(property, isNonPublic);
        }
    }
}
