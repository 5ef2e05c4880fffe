using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>How a [TrackChanges] member is compared with its value at the last ResetChanges.</summary>
    [Flags]
    public enum TrackChangesDetectionOptions
    {
        None = 0,
        /// <summary>The value itself (not the properties of the object it holds).</summary>
        Value = 1,
        /// <summary>The properties of the object it holds.</summary>
        OnlyProperties = 2,
        /// <summary>The object is a sub-model whose own IsChanged counts.</summary>
        DirectSubModel = 4,
        /// <summary>The attribute's value is left out of the comparison.</summary>
        Exclude = 8,
        /// <summary>Only a non-null value is compared.</summary>
        ExcludeNotNonNull = 16
    }
}
