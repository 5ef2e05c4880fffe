using System;

namespace Garvanex.Infrastructure.Annotations
{
    /// <summary>Marks a member used only through reflection or binding, so code analysis keeps it.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
