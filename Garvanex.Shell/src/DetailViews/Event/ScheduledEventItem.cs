/*
 * Holds one weekly schedule entry as a server-side offset in seconds from the week's start. Day
 * and Time convert this offset to UI seconds within a 604800-second week before splitting it into
 * a weekday and a time of day. Only SecondsSinceWeekStart is marked for change tracking.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ScheduledEventItem : ChangeableViewModel, ICloneable
    {
        public ScheduledEventItem(int secondsSinceWeekStart, bool isNew)
        {
            IsNew = isNew;
            SecondsSinceWeekStart = secondsSinceWeekStart;
        }

        [TrackChanges]
        public int SecondsSinceWeekStart { get; set; }
        public bool IsNew { get; set; }

        public DayOfWeek Day
        {
            get { return ConversionHelpers.ConvertSecondsToWeekDay(ConversionHelpers.FromServerToUiSeconds(SecondsSinceWeekStart, 604800)); }
        }

        public DateTime Time
        {
            get { return ConversionHelpers.ConvertSecondsToDateTime(ConversionHelpers.FromServerToUiSeconds(SecondsSinceWeekStart, 604800)); }
        }

        #region ICloneable Members

        public ScheduledEventItem Clone()
        {
            // MemberwiseClone gives a shallow copy that keeps the offset and IsNew.
            return (ScheduledEventItem)MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
