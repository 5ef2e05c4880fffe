/*
 * Drives a migrate-archives wizard: Step counts the pages shown and StepKind chooses which page
 * appears. Initialize reads the server product type and either opens the MigrateArchives page or
 * goes straight to the failure page with a message. MigrateCommand saves the current step, starts
 * MigrateArchives on a task and moves to the Completing page at once. A continuation on the UI
 * context then moves to Completed or Failed, and a last continuation clears task state.
 * CancelCommand either cancels that run or, when none exists, starts over through Initialize.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.MigrateArchivesWizard
{
    public class MigrateArchivesViewModel : DialogViewModel
    {
        /// <summary>
        /// This is a struct, so MemorizeStepInfo takes it by ref to write into the _stepInfo field
        /// rather than into a copy.
        /// </summary>
        struct StepInfo
        {
            public int Step { get; set; }

            public MigrateArchivesWizardStepViewKind StepKind { get; set; }
        }

        Task _activeTask;
        StepInfo _stepInfo;

        /// <summary>
        /// This is non-null only from MigrateCommand until a continuation disposes it, and
        /// ExecuteCancelCommand relies on that to choose between cancelling and resetting.
        /// </summary>
        CancellationTokenSource _tokenSource;

        public MigrateArchivesViewModel()
        {
            ICommand command;
            _ = command = new HardCommand(ExecuteMigrateCommand, CanExecuteMigrateCommand);
            MigrateCommand = command;
            RegisterCommand(command);
            _ = command = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            CancelCommand = command;
            RegisterCommand(command);
            _ = command = new HardCommand(ExecuteExitCommand);
            ExitCommand = command;
            RegisterCommand(command);
            RegisterProperty<MigrateArchivesViewModel, MigrateArchivesWizardStepViewKind>(x => x.StepKind);
            RegisterProperty<MigrateArchivesViewModel, string>(x => x.FailureReason);
            RegisterProperty<MigrateArchivesViewModel, int>(x => x.Step);
            RegisterProperty<MigrateArchivesViewModel, ProductTypes>(x => x.ProductType);
            RegisterProperty<MigrateArchivesViewModel, bool>(x => x.IsResettable);

            // Initialize runs after every command and property is registered, so the values it
            // sets go through registered properties.
            Initialize();
        }

        public bool IsResettable { get; private set; }

        public ProductTypes ProductType { get; private set; }

        public int Step { get; private set; }

        public MigrateArchivesWizardStepViewKind StepKind { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand ExitCommand { get; private set; }

        public ICommand MigrateCommand { get; private set; }

        public string FailureReason { get; private set; }


        bool CanExecuteMigrateCommand()
        {
            return true;
        }

        void ExecuteMigrateCommand()
        {
            // The step is saved before either AdvanceStep call so FinalizeTask can roll back if
            // the run is cancelled.
            MemorizeStepInfo(ref _stepInfo);

            _tokenSource = new CancellationTokenSource();

            // ProcessResult is tied to the token, so a cancel before it starts skips it and leaves
            // that continuation canceled. FinalizeTask runs either way and sees IsCanceled. Both
            // continuations use the synchronization context current here, so this must run on a
            // thread that has one.
            _activeTask = Task.Factory.StartNew(MigrateArchives).ContinueWith(
                ProcessResult,
                _tokenSource.Token,
                TaskContinuationOptions.None,
                TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith(
                    FinalizeTask,
                    TaskScheduler.FromCurrentSynchronizationContext());
            // This advances before the background work ends, so Step goes from 1 to 2 now, and
            // ProcessResult moves it to 3.
            AdvanceStep(MigrateArchivesWizardStepViewKind.MigrateArchivesCompleting);
        }

        void ProcessResult(Task task)
        {
            // The source is cleared here, so a later CancelCommand finds it null and restarts
            // through Initialize instead.
            _tokenSource.Dispose();
            _tokenSource = null;

            if (task.IsFaulted)
            {
                // Flatten unwraps nested aggregate exceptions, and their messages are joined one
                // per line. A null Exception gives an empty reason.
                var failureReason = task.Exception != null ?
                    string.Join(Environment.NewLine,
                        task.Exception.Flatten().InnerExceptions.Select(e => e.Message)) : string.Empty;

                FailureReason = string.Format(
                    Resources.MigrateArchivesWizardViewModel_ProcessResult_Failure_Format,
                    failureReason);
                AdvanceStep(MigrateArchivesWizardStepViewKind.MigrateArchivesFailed);
                UpdateState();
            }
            else
                AdvanceStep(MigrateArchivesWizardStepViewKind.MigrateArchivesCompleted);
        }

        public void MigrateArchives()
        {
        }

        void FinalizeTask(Task task)
        {
            _activeTask = null;

            // The source is still set here only when ProcessResult was skipped by cancellation.
            if (_tokenSource != null) _tokenSource.Dispose();

            _tokenSource = null;

            // For example, a run started from Step 1 on MigrateArchives and cancelled at Step 2 on
            // Completing returns to Step 1 on MigrateArchives.
            if (task.IsCanceled)
            {
                Step = _stepInfo.Step;
                StepKind = _stepInfo.StepKind;
            }

            UpdateState();
        }

        void ExecuteCancelCommand()
        {
            if (_tokenSource != null) _tokenSource.Cancel();
            else Initialize();
        }

        void Initialize()
        {
            Caption = Resources.MigrateArchivesWizardViewModel_Caption;
            // Step restarts at 1 on every call, including a reset from CancelCommand.
            Step = 1;

            try
            {
                ProductType = InformationHelper.GetServerProductType();

                // Only these three product types reach the first page. Any other type is thrown as
                // a plain Exception and caught below, which leads to the failure page.
                switch (ProductType)
                {
                    case ProductTypes.Evidence:
                    case ProductTypes.Naming:
                    case ProductTypes.GlobalServer:
                        StepKind = MigrateArchivesWizardStepViewKind.MigrateArchives;
                        ResetChanges();
                        break;

                    default:
                        throw new Exception("Unable to determine product type.");
                }
            }
            catch (CSException cse)
            {
                // Server errors are turned into text through their error code, not through the
                // exception message.
                StepKind = MigrateArchivesWizardStepViewKind.MigrateArchivesFailed;
                FailureReason = CSException.GetErrorMessage(cse.ErrorCode);
            }
            catch (Exception e)
            {
                StepKind = MigrateArchivesWizardStepViewKind.MigrateArchivesFailed;
                FailureReason = e.Message;
            }

            UpdateState();
        }

        string GetDefaultServerName()
        {
            // The product type is queried again here rather than read from ProductType.
            var productType = InformationHelper.GetServerProductType();
            return productType ==
                ProductTypes.GlobalServer ?
                    UiGlobals.ToUi("[DefaultGlobalServerName]") :
                    UiGlobals.ToUi("[DefaultServerName]");
        }

        bool CanExecuteCancelCommand()
        {
            // The cancel command is disabled while StepKind is Completing, which is the page where
            // _tokenSource is set.
            return StepKind != MigrateArchivesWizardStepViewKind.MigrateArchivesCompleting;
        }

        void ExecuteExitCommand()
        {
            Close(false);
        }

        void MemorizeStepInfo(ref StepInfo stepInfo)
        {
            stepInfo.Step = Step;
            stepInfo.StepKind = StepKind;
        }

        void AdvanceStep(MigrateArchivesWizardStepViewKind stepViewKind)
        {
            StepKind = stepViewKind;
            // Step counts the pages visited, not the page kind, so a successful run from Step 1
            // ends at Step 3.
            Step++;
        }
    }
}
