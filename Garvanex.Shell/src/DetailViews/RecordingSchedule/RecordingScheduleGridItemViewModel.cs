/*
 * Presents one RecordingScheduleItem as a read-only grid row. Day and Time both come from the
 * item's single Time value in seconds, converted from server to UI seconds with 604800 (7 ×
 * 86400), then turned into a weekday and a DateTime. ProfileId passes the item's recording profile
 * resource id through unchanged.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using CentralServer;
using System;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public class RecordingScheduleGridItemViewModel : ChangeableViewModel
    {
        public RecordingScheduleGridItemViewModel(RecordingScheduleItem recordingScheduleItem)
        {
            RecordingScheduleItem = recordingScheduleItem;

            // These properties have no setters, so their values change only when the underlying
            // item is edited; the detail page calls UpdateState on the row after an accepted edit.
            TrackChanges(() => Day);
            TrackChanges(() => Time);
            TrackChanges(() => ProfileId);
        }

        public RecordingScheduleItem RecordingScheduleItem { get; private set; }

        public DayOfWeek Day
        {
            get { return ConversionHelpers.ConvertSecondsToWeekDay(ConversionHelpers.FromServerToUiSeconds(RecordingScheduleItem.Time, 604800)); }
        }

        public DateTime Time
        {
            get { return ConversionHelpers.ConvertSecondsToDateTime(ConversionHelpers.FromServerToUiSeconds(RecordingScheduleItem.Time, 604800)); }
        }

        public int ProfileId
        {
            get { return RecordingScheduleItem.RecordingProfileResourceId; }
        }
    }
}
