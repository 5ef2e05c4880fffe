using System;
using System.Reflection;

namespace CSM.Shared.Visibility
{
    /// <summary>
    /// Placed on an OverlayType member to give the visibility the client uses when no stored
    /// setting names that overlay.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class OverlayTypeAttribute : Attribute
    {
        public OverlayTypeAttribute(OverlayVisibilityMode defaultVisibilityMode)
        {
            DefaultVisibilityMode = defaultVisibilityMode;
        }

        public OverlayVisibilityMode DefaultVisibilityMode { get; private set; }

        /// <summary>
        /// The attribute on the member type. A member without one (None, or a value that names no
        /// member) gives Visible.
        /// </summary>
        public static OverlayTypeAttribute Get(OverlayType type)
        {
            FieldInfo field = typeof(OverlayType).GetField(type.ToString(), BindingFlags.Public | BindingFlags.Static);
            var attribute = field != null
                ? (OverlayTypeAttribute)GetCustomAttribute(field, typeof(OverlayTypeAttribute))
                : null;
            return attribute ?? new OverlayTypeAttribute(OverlayVisibilityMode.Visible);
        }
    }
}
