using System;

namespace Garvanex.Infrastructure.Annotations
{
    /// <summary>A fixed identity (a GUID string) of a class, kept across renames, e.g. to key saved settings of a view.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public sealed class IdAttribute : Attribute
    {
        public IdAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
