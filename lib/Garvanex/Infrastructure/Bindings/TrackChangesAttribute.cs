using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a property whose value counts in its view model's IsChanged (compared with its value at the last
    /// ResetChanges); a property holding a view model marks a sub-model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class TrackChangesAttribute : Attribute
    {
    }
}
