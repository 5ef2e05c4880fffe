/*
 * Converts raw audit field values to display strings. FormatValue picks one formatter from a
 * FormatType. Any type without its own case falls back to plain text.
 */
using System;
using Garvanex.Controls;
using Garvanex.Data.AuditRecords;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public class FormatterHelper : IFormatterHelper
    {
        private static FormatterHelper _default;

        /// <summary>
        /// The static initializer runs once, while _default is still null, so Default is a single
        /// new instance.
        /// </summary>
        public static readonly FormatterHelper Default = _default ?? (_default = new FormatterHelper());

        public string FormatResourceId(object value)
        {
            return value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }

        public string FormatDate(object value)
        {
            // A boxed DateTime unboxes here. Any other value, including null, becomes null and
            // shows as blank.
            var date = value as DateTime?;
            if (null == date)
                return null;

            // Invalid or zero dates show as blank instead of a placeholder time. Valid dates are
            // shifted from server time to UI time before formatting.
            if (date.Value.IsInvalidOrZero())
                return null;

            return date.Value.FromServerToUiTime().FormatWith(UiGlobals.FormaterCollection.GeneralDateTimeFormatter);
        }

        public string FormatEnum(object value, Type type)
        {
            // Enum.ToObject needs an integral or enum value and an enum type. Otherwise it throws
            // ArgumentException.
            return Enum.ToObject(type, value).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter);
        }

        public string FormatError(object value)
        {
            return value.FormatWith(Globals.Formatters.ResultFormatter);
        }

        public string FormatHex(object value)
        {
            return value.FormatWith(UiGlobals.FormaterCollection.HexFormatter);
        }

        public string FormatText(object value)
        {
            // A null value formats as an empty string, not null.
            return string.Format("{0}", value);
        }

        /// <summary>
        /// valueType is used only in the Enum case. DatabaseId, Error and Hex use their own
        /// formatters.
        /// </summary>
        public string FormatValue(object value, FormatType formatType, Type valueType)
        {
            switch (formatType)
            {
                case FormatType.DatabaseId:
                    return FormatResourceId(value);
                case FormatType.Date:
                    return FormatDate(value);
                case FormatType.Enum:
                    return FormatEnum(value, valueType);
                case FormatType.Error:
                    return FormatError(value);
                case FormatType.Hex:
                    return FormatHex(value);
                default:
                    return FormatText(value);
            }
        }
    }
}
