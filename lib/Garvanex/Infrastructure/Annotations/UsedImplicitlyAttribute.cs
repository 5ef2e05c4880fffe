using System;

namespace Garvanex.Infrastructure.Annotations
{
    /// <summary>
    /// Marks a member used only through reflection or bindings, so that it is not reported as
    /// unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
