using System;

namespace Garvanex.Infrastructure.Utililities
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
    }
}
