using System;
using System.Globalization;

using Garvanex.Data.Formatters;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>A day of the week (a DayOfWeek or its number) as the current culture's day name.</summary>
    public class WeekDayFormatter : FormatterBase
    {
        public override string Format(string format, object arg)
        {
            if (arg is DayOfWeek)
                return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)arg);
            if (arg is int && (int)arg >= 0 && (int)arg < 7)
                return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)(int)arg);
            return ToText(arg);
        }
    }
}
