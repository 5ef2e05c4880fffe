/*
 * Holds the editable state behind the schedule entry dialog. Load takes an EventScheduleItem and
 * works on a clone of it, and only ExecuteOkCommand copies the clone's start and end back to the
 * original. Each end is split by a WeekDayTimeWrapper into a weekday and a time for the view;
 * whenever a wrapper reports an update, its combined seconds are converted and written to the
 * clone. Load must run before the dialog is used, because the change delegate and the wrapper
 * handlers read _item and _itemClone, which stay null until then.
 */
#region

using System;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

#endregion

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    public class EventScheduleItemViewModel : DialogViewModel
    {
        #region Fields

        /// <summary>
        /// Start and end wrappers; each maps one day property and one time property of this class
        /// onto a single seconds value.
        /// </summary>
        private readonly WeekDayTimeWrapper<EventScheduleItemViewModel> _fromWrapper;
        private readonly WeekDayTimeWrapper<EventScheduleItemViewModel> _toWrapper;
        /// <summary>
        /// _item is the caller's object and is written only on OK; _itemClone takes every edit, so
        /// Cancel leaves _item as it was.
        /// </summary>
        private EventScheduleItem _item;
        private EventScheduleItem _itemClone;

        #endregion

        #region Constructors

        public EventScheduleItemViewModel()
        {
            Caption = Resources.EventScheduleItemViewModel_Caption;
            Result = new CsObjectViewDialogResult();
            // The lambda reads _item when it is called, not when it is registered, and _item is
            // null until Load runs.
            RegisterGetIsChangedDelegate(() => _item.IsNew());

            RegisterCommand(OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand));
            RegisterCommand(CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));

            _fromWrapper = new WeekDayTimeWrapper<EventScheduleItemViewModel>(this, x => x.DayFrom, x => x.TimeFrom);

            // Both handlers pass 604800 to FromUiToServerSeconds, the same figure Load passes to
            // FromServerToUiSeconds, keeping the two conversions paired.
            _fromWrapper.Updated += (o, e) => _itemClone.TimeFrom = _fromWrapper.Seconds.FromUiToServerSeconds(604800);

            _toWrapper = new WeekDayTimeWrapper<EventScheduleItemViewModel>(this, x => x.DayTo, x => x.TimeTo);

            _toWrapper.Updated += (o, e) => _itemClone.TimeTo = _toWrapper.Seconds.FromUiToServerSeconds(604800);
        }

        #endregion

        #region Properties

        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public DayOfWeek DayFrom
        {
            get { return _fromWrapper.Day; }
            [UsedImplicitly]
            set { _fromWrapper.Day = value; }
        }

        public DateTime TimeFrom
        {
            get { return _fromWrapper.Time; }
            [UsedImplicitly]
            set { _fromWrapper.Time = value; }
        }

        public DayOfWeek DayTo
        {
            get { return _toWrapper.Day; }
            [UsedImplicitly]
            set { _toWrapper.Day = value; }
        }

        public DateTime TimeTo
        {
            get { return _toWrapper.Time; }
            [UsedImplicitly]
            set { _toWrapper.Time = value; }
        }

        #endregion

        /// <summary>
        /// Every property notification is followed by UpdateState, the same call Load makes after
        /// filling the wrappers.
        /// </summary>
        public override void RaisePropertyChanged(string propertyName = "")
        {
            base.RaisePropertyChanged(propertyName);
            UpdateState();
        }

        public void Load(EventScheduleItem recordingScheduleItem)
        {
            _item = recordingScheduleItem;
            _itemClone = (EventScheduleItem) recordingScheduleItem.Clone();

            // Change tracking is registered on the clone's two values before the wrappers are
            // filled from them below.
            TrackChanges(() => _itemClone.TimeFrom);
            TrackChanges(() => _itemClone.TimeTo);

            _fromWrapper.Seconds = _itemClone.TimeFrom.FromServerToUiSeconds(604800);
            _toWrapper.Seconds = _itemClone.TimeTo.FromServerToUiSeconds(604800);

            UpdateState();
        }

        #region Command handling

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
            // When validation fails, the error is raised and the dialog stays open with _item
            // untouched.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // Only the start and end values are copied back; any other change on the clone is
            // dropped with it.
            _item.TimeFrom = _itemClone.TimeFrom;
            _item.TimeTo = _itemClone.TimeTo;

            Close(true);
        }
        #endregion
    }
}
