using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Attributes and display names of enum values.
    /// </summary>
    public static class EnumExt
    {
        /// <summary>
        /// The attributes of type <typeparamref name="T"/> on the enum value's field (empty when
        /// the value has no field of its own, e.g. a combination of flags).
        /// </summary>
        public static T[] GetEnumAttributes<T>(this Enum value) where T : Attribute
        {
            if (value == null) return new T[0];
            var field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            return field == null ? new T[0] : field.GetCustomAttributes(typeof(T), false).Cast<T>().ToArray();
        }

        /// <summary>
        /// The name to show for an enum value: its [Display] name (read from the resource type
        /// when one is given), else its [Description], else the value's name.
        /// </summary>
        public static string GetEnumDisplayName(this Enum value)
        {
            if (value == null) return string.Empty;
            var display = value.GetEnumAttributes<DisplayAttribute>().FirstOrDefault();
            if (display != null)
            {
                var name = display.GetName();
                if (!string.IsNullOrEmpty(name)) return name;
            }
            var description = value.GetEnumAttributes<DescriptionAttribute>().FirstOrDefault();
            if (description != null) return description.Description;
            return value.ToString();
        }
    }
}
