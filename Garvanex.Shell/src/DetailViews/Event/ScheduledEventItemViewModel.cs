/*
 * Backs the scheduled event item dialog by editing a clone of the item and writing back to the
 * item only when OK passes validation. A weekday and time wrapper splits the clone's
 * SecondsSinceWeekStart into the Day and Time properties the view binds to. It converts them back
 * into the clone whenever it updates. Every property change re-runs UpdateState, so OK is enabled
 * only while IsChanged holds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	public class ScheduledEventItemViewModel : DialogViewModel
	{
		private readonly ScheduledEventItem _item;
		private readonly ScheduledEventItem _clone;
		private readonly WeekDayTimeWrapper<ScheduledEventItemViewModel> _weekDayTimeWrapper;

		public ScheduledEventItemViewModel(ScheduledEventItem item)
		{
			_item = item;
			_clone = item.Clone();

			OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
			RegisterCommand(OkCommand);

			CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
			RegisterCommand(CancelCommand);

			_weekDayTimeWrapper = new WeekDayTimeWrapper<ScheduledEventItemViewModel>(this, x => x.Day, x => x.Time);
			// 604800 is the number of seconds in seven days, passed to both the server-to-UI and
			// UI-to-server conversions.
			_weekDayTimeWrapper.Updated += (o, e) => _clone.SecondsSinceWeekStart = ConversionHelpers.FromUiToServerSeconds(_weekDayTimeWrapper.Seconds, 604800);
			_weekDayTimeWrapper.Seconds = ConversionHelpers.FromServerToUiSeconds(_clone.SecondsSinceWeekStart, 604800);

			// Change tracking reads the clone, not the original item.
			RegisterGetIsChangedDelegate(() => _clone.IsNew);
			TrackChanges(() => _clone.IsChanged);

			Caption = Resources.ScheduledEventItemViewModel_Caption;
			Result = new CsObjectViewDialogResult();
			
			UpdateState();
		}

		public ICommand OkCommand { get; private set; }
		public ICommand CancelCommand { get; private set; }

		public DayOfWeek Day
		{
			get { return _weekDayTimeWrapper.Day; }
			[UsedImplicitly]
			set { _weekDayTimeWrapper.Day = value; }
		}

		public DateTime Time
		{
			get { return _weekDayTimeWrapper.Time; }
			[UsedImplicitly]
			set { _weekDayTimeWrapper.Time = value; }
		}

		public override void RaisePropertyChanged(string propertyName = "")
		{
			base.RaisePropertyChanged(propertyName);

			UpdateState();
		}

		private bool CanExecuteCancelCommand()
		{
			return true;
		}

		private void ExecuteCancelCommand()
		{
			Close(false);
		}

		private bool CanExecuteOkCommand()
		{
			return IsChanged;
		}

		private void ExecuteOkCommand()
		{
			// When validation fails, the error is raised, the dialog stays open and the original
			// item is left as it was.
			if (!this.Validate())
			{
				this.RaiseValidationError();
				return;
			}

			// Only SecondsSinceWeekStart is copied back to the original item.
			_item.SecondsSinceWeekStart = _clone.SecondsSinceWeekStart;
			Close(true);
		}
	}
}
