/*
 * Edits a day-of-week and a time of day as one second-in-week value. Setting Day or Time
 * recomputes Seconds through ConversionHelpers, raises Updated, then raises a change on the source
 * under the wrapped property's name. Setting Seconds splits it back into day and time with no
 * notification. The wrapped expressions are used only for their property names.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Converts between a DayOfWeek and a time in a DateTime and a seconds in the week
	/// </summary>
	public class WeekDayTimeWrapper<T> : PropertyChangedNotifier where T : class, IRaisePropertyChanged
	{
		private readonly T _source;
		private readonly PropertyWrapper<T, DayOfWeek> _weekDayPropertyWrapper;
		private readonly PropertyWrapper<T, DateTime> _timePropertyWrapper;
		private DayOfWeek _day;
		private int _seconds;
		private DateTime _time;

		public WeekDayTimeWrapper(T source, Expression<Func<T, DayOfWeek>> weekDayProperty, Expression<Func<T, DateTime>> timeProperty)
		{
			_source = source;
			_weekDayPropertyWrapper = new PropertyWrapper<T, DayOfWeek>(weekDayProperty, true);
			_timePropertyWrapper = new PropertyWrapper<T, DateTime>(timeProperty, true);
		}

		public DayOfWeek Day
		{
			get { return _day; }
			set
			{
				// SetField reports no change for an equal value, so neither a recompute nor a
				// notification happens.
				if (SetField(ref _day, value))
				{
					UpdateSeconds();
					_source.RaisePropertyChanged(_weekDayPropertyWrapper.Name);
				}
			}
		}

		public DateTime Time
		{
			get { return _time; }
			set
			{
				if (SetField(ref _time, value))
				{
					UpdateSeconds();
					_source.RaisePropertyChanged(_timePropertyWrapper.Name);
				}
			}
		}

		private void UpdateSeconds()
		{
			_seconds = ConversionHelpers.ConvertWeekDayTimeToSeconds(_day, _time);
			OnUpdated();
		}

		public int Seconds
		{
			get { return _seconds; }
			set
			{
				// Updates the day and time fields directly, bypassing their setters, so no Updated
				// or source notification is raised.
				_seconds = value;
				_day = ConversionHelpers.ConvertSecondsToWeekDay(_seconds);
				_time = ConversionHelpers.ConvertSecondsToDateTime(_seconds);
			}
		}

		public event EventHandler Updated;

		protected virtual void OnUpdated()
		{
			EventHandler handler = Updated;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
