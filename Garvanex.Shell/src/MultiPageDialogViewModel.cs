/*
 * Dialog base that hosts one MultiPageViewModel and wires OK, Cancel and an optional Apply command
 * to it. OK and Apply both run Apply, which returns at once when nothing changed and stops on
 * failed validation. Otherwise it calls the model's Save and then its Apply; OK closes on success,
 * while Apply reloads the pages. Cancel calls the model's Cancel before closing, and the model's
 * Closing can veto any close, accepted or not.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Views;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views
{
    public class MultiPageDialogViewModel : DialogViewModel
    {
        private MultiPageViewModel _multiPageViewModel;

        public MultiPageDialogViewModel()
        {
            ICommand okCmd = OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            RegisterCommand(okCmd);
            ICommand cancelCmd = CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            RegisterCommand(cancelCmd);
            // The handler reads MultiPageViewModel, so a hosted model must be set before the
            // dialog closes.
            Closing += MultiPageDialogViewModel_Closing;
        }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Stays null unless a subclass calls RegisterApplyCommand.
        /// </summary>
        public ICommand ApplyCommand { get; private set; }
        
        [TrackChanges]
        public MultiPageViewModel MultiPageViewModel
        {
            get { return _multiPageViewModel; }
            set { SetSubmodel(ref _multiPageViewModel, value, true, "MultiPageViewModel"); }
        }

        private void MultiPageDialogViewModel_Closing(object sender, ClosingEventArgs e)
        {
            e.Cancel = !MultiPageViewModel.Closing(e.IsAccepted);
        }

        protected void RegisterApplyCommand()
        {
            var cmd = ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            RegisterCommand(cmd);
        }

        protected virtual void ExecuteOkCommand()
        {
            if (Apply())
            {
                Close(true);
            }
        }

        protected virtual bool CanExecuteApplyCommand()
        {
            return true;
        }

        protected virtual bool Apply()
        {
            UpdateState();
            // No changes counts as success, so OK simply closes without saving.
            if (!IsChanged) return true;
            if (!Validate())
            {
                RaiseValidationError();
                return false;
            }
            // Save must come first, since it prepares the data the model's Apply sends;
            // ChannelViewModel builds its SaveBulkData there.
            MultiPageViewModel.Save();
            return MultiPageViewModel.Apply();
        }

        public override void RaiseValidationError()
        {
            base.RaiseValidationError();
            MultiPageViewModel.RaiseValidationError();
        }

        protected virtual void ExecuteApplyCommand()
        {
            if (Apply())
            {
                MultiPageViewModel.Load();
            }
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            MultiPageViewModel.Cancel();
            Close(false);
        }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }
    }
}
