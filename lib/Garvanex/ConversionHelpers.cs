using System;

namespace Garvanex
{
    /// <summary>
    /// Conversions of values the server sends into what the interface shows.
    /// </summary>
    public static class ConversionHelpers
    {
        /// <summary>
        /// The server keeps times in UTC; the interface shows local time. A time already marked
        /// local is returned as it is; DateTime.MinValue stays as it is.
        /// </summary>
        public static DateTime FromServerToUiTime(this DateTime serverTime)
        {
            if (serverTime == DateTime.MinValue || serverTime == DateTime.MaxValue || serverTime.Kind == DateTimeKind.Local)
                return serverTime;
            return DateTime.SpecifyKind(serverTime, DateTimeKind.Utc).ToLocalTime();
        }

        public static DateTime? FromServerToUiTime(this DateTime? serverTime)
        {
            return serverTime.HasValue ? serverTime.Value.FromServerToUiTime() : (DateTime?)null;
        }

        /// <summary>The server's "no time" value (day 0 of the OLE automation calendar).</summary>
        public static readonly DateTime ZeroTime = DateTime.FromOADate(0);

        /// <summary>A time the server could not give.</summary>
        public static readonly DateTime InvalidTime = DateTime.MinValue;

        public static DateTime FromAODate(this double date)
        {
            try
            {
                return DateTime.FromOADate(date);
            }
            catch (ArgumentException)
            {
                return InvalidTime;
            }
        }

        /// <summary>A time the server sends as a number (an OLE automation date), as a DateTime.</summary>
        public static DateTime DoubleToDate(this double date)
        {
            return date.FromAODate();
        }

        public static bool IsInvalidOrZero(this DateTime time)
        {
            return time == ZeroTime || time == InvalidTime || time == DateTime.MaxValue;
        }

        public static DateTime? ConvertToNullIfInvalidOrZero(this DateTime time)
        {
            return time.IsInvalidOrZero() ? (DateTime?)null : time;
        }

        /// <summary>A server result code, null for success (0).</summary>
        public static int? ConvertToNullableResult(this int result)
        {
            return result == 0 ? (int?)null : result;
        }

        /// <summary>The interface shows local time; the server keeps UTC.</summary>
        public static DateTime FromUiToServerTime(this DateTime uiTime)
        {
            if (uiTime.IsInvalidOrZero() || uiTime.Kind == DateTimeKind.Utc)
                return uiTime;
            return DateTime.SpecifyKind(uiTime, DateTimeKind.Local).ToUniversalTime();
        }

        /// <summary>The time without its fraction of a second.</summary>
        public static DateTime Floor(DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerSecond, time.Kind);
        }

        /// <summary>The time rounded up to a whole second.</summary>
        public static DateTime Ceil(DateTime time)
        {
            var rest = time.Ticks % TimeSpan.TicksPerSecond;
            return rest == 0 ? time : new DateTime(time.Ticks - rest + TimeSpan.TicksPerSecond, time.Kind);
        }

        /// <summary>
        /// A time within a repeating period (a day, a week) as seconds from its start: the server counts in UTC,
        /// the interface in local time; the result stays within the period.
        /// </summary>
        public static int FromServerToUiSeconds(this int serverSeconds, int period)
        {
            return Wrap(serverSeconds + UtcOffsetSeconds(), period);
        }

        public static double FromServerToUiSeconds(this double serverSeconds, int period)
        {
            return Wrap(serverSeconds + UtcOffsetSeconds(), period);
        }

        public static int FromUiToServerSeconds(this int uiSeconds, int period)
        {
            return Wrap(uiSeconds - UtcOffsetSeconds(), period);
        }

        public static double FromUiToServerSeconds(this double uiSeconds, int period)
        {
            return Wrap(uiSeconds - UtcOffsetSeconds(), period);
        }

        /// <summary>The day of a time given as seconds from the start of a week that begins on Sunday.</summary>
        public static DayOfWeek ConvertSecondsToWeekDay(double seconds)
        {
            return (DayOfWeek)((int)(Wrap(seconds, 7 * 86400) / 86400) % 7);
        }

        /// <summary>The time of day of a time given as seconds from the start of a day or week.</summary>
        public static DateTime ConvertSecondsToDateTime(double seconds)
        {
            return DateTime.Today.AddSeconds(Wrap(seconds, 86400));
        }

        /// <summary>A day of the week and a time of day as seconds from the start of a week that begins on Sunday.</summary>
        public static int ConvertWeekDayTimeToSeconds(DayOfWeek day, DateTime time)
        {
            return (int)day * 86400 + (int)time.TimeOfDay.TotalSeconds;
        }

        private static int UtcOffsetSeconds()
        {
            return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds;
        }

        private static int Wrap(int seconds, int period)
        {
            var value = seconds % period;
            return value < 0 ? value + period : value;
        }

        private static double Wrap(double seconds, int period)
        {
            var value = seconds % period;
            return value < 0 ? value + period : value;
        }
    }
}
