/*
 * Edits a recording schedule item through a clone. The constructor copies the item, and every edit
 * lands on the clone: Day and Time go through the week-day/time wrapper, and the profile through
 * selection. Only OK, once validation passes, copies the profile id and time back to the original
 * item and closes with true. Cancel closes with false and leaves the original as it was. Change
 * tracking on the clone's time and on the profile feeds IsChanged, which enables OK.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DrawingImage = System.Drawing.Image;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
	public class RecordingScheduleItemViewModel : DialogViewModel
	{
		private readonly RecordingScheduleItem _recordingScheduleItem;
		private readonly RecordingScheduleItem _recordingScheduleItemClone;
		private readonly WeekDayTimeWrapper<RecordingScheduleItemViewModel> _weekDayTimeWrapper;
		private IResource _recordingProfile;

		public RecordingScheduleItemViewModel(RecordingScheduleItem recordingScheduleItem)
		{
			_recordingScheduleItem = recordingScheduleItem;
			// The clone keeps the caller's item unchanged until OK succeeds.
			_recordingScheduleItemClone = (RecordingScheduleItem)_recordingScheduleItem.Clone();
			ICommand okCommand = OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
			RegisterCommand(okCommand);
			ICommand cancelCommand = CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
			RegisterCommand(cancelCommand);
			ICommand changeController = ChangeControllerCommand = new HardCommand(ExecuteChangeControllerCommand);
			RegisterCommand(changeController);

			// The rule is attached to RecordingProfileTitle so the error shows at the title field.
			// It fails while no profile is selected.
			AddValidationRule<RecordingScheduleItemViewModel, string>(() => RecordingProfileTitle, () => this, x => x.RecordingProfile != null, x => Resources.RecordingScheduleItemViewModel_RecordingProfileField_Error);
			// An id of zero or less is treated as no profile, and the property stays null.
			RecordingProfile = _recordingScheduleItemClone.RecordingProfileResourceId > 0
				? Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(_recordingScheduleItemClone.RecordingProfileResourceId)
				: null;
			_weekDayTimeWrapper = new WeekDayTimeWrapper<RecordingScheduleItemViewModel>(this, x => x.Day, x => x.Time);
			// After any wrapper update, its seconds are converted from UI to server seconds, with
			// FieldTimeMax passed to the conversion, and stored on the clone.
			_weekDayTimeWrapper.Updated += (o, e) =>
			{
				_recordingScheduleItemClone.Time = _weekDayTimeWrapper.Seconds.FromUiToServerSeconds(RecordingScheduleItem.FieldTimeMax);
			};
			// Seeding Seconds after Updated is attached may write the converted value straight
			// back to the clone. TrackChanges is only called after this.
			_weekDayTimeWrapper.Seconds = _recordingScheduleItemClone.Time.FromServerToUiSeconds(RecordingScheduleItem.FieldTimeMax);
			TrackChanges(() => _recordingScheduleItemClone.Time);
			TrackChanges(() => RecordingProfile);
			Caption = Resources.RecordingScheduleItemViewModel_Caption;

			Result = new CsObjectViewDialogResult();
			NotifyCommands();
		}
		#region Properties

		public ICommand OkCommand { get; private set; }

		public ICommand CancelCommand { get; private set; }

		public ICommand ChangeControllerCommand { get; private set; }

		public IResource RecordingProfile
		{
			get { return _recordingProfile; }
			set
			{
				if (SetProperty(ref _recordingProfile, value))
				{
					// The new profile's id is written to the clone. The title and image notices
					// let the one-way bound view refresh.
					_recordingScheduleItemClone.RecordingProfileResourceId = _recordingProfile.Id;
					UpdateState();
					OnPropertyChanged(() => RecordingProfileTitle);
					OnPropertyChanged(() => RecordingProfileImage);
				}
			}
		}

		public DrawingImage RecordingProfileImage
		{
			get
			{
				return _recordingProfile == null ? null : ImageHelper.GetImage16(_recordingProfile);
			}
		}

		public string RecordingProfileTitle
		{
			get
			{
				return _recordingProfile == null ? Resources.RecordingScheduleItemViewModel_RecordingProfileTitle_Empty : _recordingProfile.GetDisplayTitle();
			}
		}

		public DayOfWeek Day
		{
			get
			{
				return _weekDayTimeWrapper.Day;
			}
			[UsedImplicitly]
			set
			{
				_weekDayTimeWrapper.Day = value;
			}
		}

		public DateTime Time
		{
			get
			{
				return _weekDayTimeWrapper.Time;
			}
			[UsedImplicitly]
			set
			{
				_weekDayTimeWrapper.Time = value;
			}
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Every property notice is followed by UpdateState, so the state is re-evaluated after any
		/// edit.
		/// </summary>
		public override void RaisePropertyChanged(string propertyName = "")
		{
			base.RaisePropertyChanged(propertyName);
			UpdateState();
		}

		#endregion

		#region Methods

		private void ExecuteChangeControllerCommand()
		{
			IResource resource = null;

			// The profile only changes when the selection returns true. A cancelled selection
			// keeps the current one.
			if (Utils.SelectRecordingProfile(ref resource))
			{
				RecordingProfile = resource;
			}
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
			// OK stays disabled until IsChanged reports an edit to the tracked time or profile.
			return IsChanged;
		}

		private void ExecuteOkCommand()
		{
			// On failure the error is raised and the dialog stays open with the original item
			// untouched.
			if (!Validate())
			{
				RaiseValidationError();
				return;
			}
			// Only the profile id and time are copied back. Other fields of the clone are not
			// applied to the caller's item.
			_recordingScheduleItem.RecordingProfileResourceId = _recordingScheduleItemClone.RecordingProfileResourceId;
			_recordingScheduleItem.Time = _recordingScheduleItemClone.Time;
			
			Close(true);
		}
		#endregion
	}
}
