using System;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Names the view type that shows a value (typically a wizard step kind).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public class ViewAttribute : Attribute
    {
        public ViewAttribute(Type viewType)
        {
            ViewType = viewType;
        }

        public Type ViewType { get; private set; }
    }
}
