/*
 * Turns an enum value into the text the interface shows. Format passes anything that is not an
 * enum to ToText. GetDisplayName finds the field named by the value and uses its [Display] name,
 * then its [Description], then the name itself.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Garvanex.Data.Formatters
{
    /// <summary>An enum value as its display name ([Display] or [Description]), or its name when it has none.</summary>
    public class EnumDisplayNameFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            var value = arg as Enum;
            if (value == null)
                return ToText(arg);
            return GetDisplayName(value);
        }

        public static string GetDisplayName(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            // A flags combination (ToString "A, B") or an undefined number has no field of that
            // name, so its plain ToString is returned.
            if (field == null)
                return value.ToString();
            var display = field.GetCustomAttributes(typeof(DisplayAttribute), false).Cast<DisplayAttribute>().FirstOrDefault();
            if (display != null)
                return display.GetName() ?? value.ToString();
            var description = field.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault();
            return description != null ? description.Description : value.ToString();
        }
    }
}
