/*
 * Backs a dialog that edits a time of day and a pause mode, closing with true on OK and false on
 * Cancel. Both commands are always enabled.
 */
using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class PauseTimerViewModel : DialogViewModel
    {
        private DateTime _delayTime;

        private EventActionRulePauseMode _pauseMode;

        public PauseTimerViewModel()
        {
            Caption = Resources.PauseTimerViewModel_Caption;

            OkCommand = RegisterCommand(new HardCommand(ExecuteOkCommand, CanExecuteOkCommand));
            CancelCommand = RegisterCommand(new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand));
        }


        public ICommand OkCommand
        {
            get; private set;
        }

        public ICommand CancelCommand
        {
            get; private set;
        }

        public DateTime PauseTime
        {
            get
            {
                return _delayTime;
            }
            set
            {
                // Only the time of day is kept: the date becomes year 1, January 1 and
                // milliseconds are dropped. So 14:05:30.750 on any day stores 14:05:30, and equal
                // times on different days count as unchanged.
                value = new DateTime(1, 1, 1, value.Hour, value.Minute, value.Second);
                if(SetProperty(ref _delayTime, value, "PauseTime"))
                {
                    // UpdateState runs only when the normalized time actually changed.
                    UpdateState();
                }
                
            }
        }

        public EventActionRulePauseMode PauseMode
        {
            get
            {
                return _pauseMode;
            }
            set
            {
                // A mode change, unlike a PauseTime change, does not call UpdateState.
                SetProperty(ref _pauseMode, value, "PauseMode");
            }
        }

               #region -- Command Handlers --


        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        /// <summary>
        /// Virtual, so a subclass can replace what OK and Cancel do.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }

        #endregion -- Command Handlers --       
    }
}
