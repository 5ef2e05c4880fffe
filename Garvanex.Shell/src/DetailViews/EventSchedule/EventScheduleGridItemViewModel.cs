/*
 * Wraps one EventScheduleItem for a grid row and derives its start and end weekday and time from
 * the item's TimeFrom and TimeTo second values. The values are recomputed on every read, so they
 * follow whatever the wrapped item holds.
 */
namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
	using System;
	using CentralServer;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Shell.Helpers;

	/// <summary>
	/// Represents the EventSchedule grid item view model.
	/// </summary>
	public class EventScheduleGridItemViewModel : ChangeableViewModel
	{
		public EventScheduleGridItemViewModel(EventScheduleItem eventScheduleItem)
		{
			EventScheduleItem = eventScheduleItem;

			// The four derived properties have no setters, so the only way they change is through
			// EventScheduleItem.
			this.TrackChanges(() => DayFrom);
			this.TrackChanges(() => TimeFrom);
			this.TrackChanges(() => DayTo);
			this.TrackChanges(() => TimeTo);
		}

		public EventScheduleItem EventScheduleItem { get; private set; }

		public DayOfWeek DayFrom
		{
			get
			{
				// Converts server seconds to UI seconds, passing one week in seconds (7 × 24 ×
				// 3600 = 604800), then maps the result to a weekday; TimeFrom repeats the same
				// conversion for the time of day.
				return ConversionHelpers.ConvertSecondsToWeekDay(ConversionHelpers.FromServerToUiSeconds(EventScheduleItem.TimeFrom, 7 * 24 * 3600));
			}
		}

		public DayOfWeek DayTo
		{
			get
			{
				return ConversionHelpers.ConvertSecondsToWeekDay(ConversionHelpers.FromServerToUiSeconds(EventScheduleItem.TimeTo, 7 * 24 * 3600));
			}
		}

		public DateTime TimeFrom
		{
			get
			{
				return ConversionHelpers.ConvertSecondsToDateTime(ConversionHelpers.FromServerToUiSeconds(EventScheduleItem.TimeFrom, 7 * 24 * 3600));
			}
		}

		public DateTime TimeTo
		{
			get
			{
				return ConversionHelpers.ConvertSecondsToDateTime(ConversionHelpers.FromServerToUiSeconds(EventScheduleItem.TimeTo, 7 * 24 * 3600));
			}
		}
	}
}
