using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a property whose value counts in its view model's IsChanged (compared with its value at the last
    /// ResetChanges); a property holding a view model marks a sub-model. <see cref="Options"/> says how the value is
    /// compared (and <see cref="Value"/> is the value an Exclude option leaves out); <see cref="ComparerType"/> names
    /// an equality comparer for the values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class TrackChangesAttribute : Attribute
    {
        public TrackChangesAttribute()
        {
        }

        public TrackChangesAttribute(TrackChangesDetectionOptions options)
        {
            Options = options;
        }

        public TrackChangesAttribute(TrackChangesDetectionOptions options, object value)
        {
            Options = options;
            Value = value;
        }

        public TrackChangesAttribute(Type comparerType)
        {
            ComparerType = comparerType;
        }

        public TrackChangesDetectionOptions Options { get; private set; }

        public object Value { get; private set; }

        public Type ComparerType { get; private set; }
    }
}
