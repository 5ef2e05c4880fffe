/*
 * Drives the backup and restore wizard: a fixed catalog of steps is built once in the constructor,
 * and the FlowKind property picks which of them form the active step list. Backup and Restore
 * share the Start step and then diverge into options, progress and success pages, whose enter and
 * navigation checks call into BackupViewModel or RestoreViewModel. The two failure flows each hold
 * a single page. Restart switches the flow and returns to the start page while updates are
 * suspended.
 */
using System.Collections.Generic;
using System;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Wizards.Infrastructure.Tools;
using Garvanex.Views.Wizards;

namespace Garvanex.Wizards.BackupRestore
{
    public class BackupRestoreViewModel : WizardViewModelBase
    {
        #region Properties

        public int ErrorCode { get; set; }

        public ICommand RestartCommand { get; private set; }

        public BackupViewModel BackupViewModel { get; private set; }

        public RestoreViewModel RestoreViewModel { get; private set; }

        /// <summary>
        /// Reports the progress of whichever child view model matches the current flow; both
        /// failure flows, and any other value, fall through to 0.
        /// </summary>
        public int Percent
        {
            get
            {
                switch (_flowKind)
                {
                    case FlowKind.Backup:
                        return BackupViewModel.Percent;
                    case FlowKind.Restore:
                        return RestoreViewModel.Percent;
                }
                return 0;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Catalog of every step, keyed by kind and filled once in the constructor; SetFlow copies
        /// these same instances into _steps, so a step shared by flows, such as Start, is one
        /// object.
        /// </summary>
        private readonly Dictionary<BackupRestoreStepKind, WizardStep> _allSteps = new Dictionary<BackupRestoreStepKind, WizardStep>();

        private FlowKind _flowKind;

        #endregion

        #region Constructor

        public BackupRestoreViewModel()
        {
            Caption = "Backup and restore wizard";

            BackupViewModel = new BackupViewModel(this);
            RestoreViewModel = new RestoreViewModel(this);

            // No previous-step check is set for Start, and the start page also hides its Previous
            // button.
            _allSteps.Add(BackupRestoreStepKind.Start, new BackupRestoreWizardStep(BackupRestoreStepKind.Start)
                                                        { CanExecuteNextStepDelegate = () => true,
                                                          CanExecuteCancelDelegate = () => true
                                                        });
            // Entering the backup options page loads the settings, Next waits for
            // BackupViewModel.CanBackup, and moving forward runs ConfirmOverwrite.
            _allSteps.Add(BackupRestoreStepKind.BackupOptions, new BackupRestoreWizardStep(BackupRestoreStepKind.BackupOptions)
            {
                EnterDelegate = x => BackupViewModel.Load(false),
                CanExecuteNextStepDelegate = () => BackupViewModel.CanBackup(),
                CanExecutePreviousStepDelegate = () => true,
                CanExecuteCancelDelegate = () => true,
                OnForward = () => BackupViewModel.ConfirmOverwrite(),
                IsIndexed = true,
                IndexGroup = 1
            });
            // Entering the progress page starts the backup itself, and Cancel on this page routes
            // to BackupViewModel.Cancel.
            _allSteps.Add(BackupRestoreStepKind.BackupProgress, new BackupRestoreWizardStep(BackupRestoreStepKind.BackupProgress)
            {
                EnterDelegate = x => BackupViewModel.StartBackup(),
                CancelDelegate = () => BackupViewModel.Cancel(),
                CanExecuteCancelDelegate = () => true
            });
            _allSteps.Add(BackupRestoreStepKind.BackupSuccess, new BackupRestoreWizardStep(BackupRestoreStepKind.BackupSuccess));
            // Restore begins by loading restore points; Next is allowed only while
            // RestoreViewModel.IsRestorePointApplicable returns true.
            _allSteps.Add(BackupRestoreStepKind.RestorePoints, new BackupRestoreWizardStep(BackupRestoreStepKind.RestorePoints)
            {
                EnterDelegate = x => RestoreViewModel.LoadRestorePoints(false),
                CanExecuteNextStepDelegate = () => RestoreViewModel.IsRestorePointApplicable(),
                CanExecutePreviousStepDelegate = () => true,
                CanExecuteCancelDelegate = () => true,
                IsIndexed = true,
                IndexGroup = 1
            });
            // Uses IndexGroup 2, unlike the group 1 pages, and moving forward from it runs
            // ServerHelpers.CheckServer.
            _allSteps.Add(BackupRestoreStepKind.RestoreOptions, new BackupRestoreWizardStep(BackupRestoreStepKind.RestoreOptions)
            {
                EnterDelegate = x => RestoreViewModel.LoadOptions(),
                CanExecuteNextStepDelegate = () => RestoreViewModel.CanRestore(),
                CanExecutePreviousStepDelegate = () => true,
                CanExecuteCancelDelegate = () => true,
                IsIndexed = true,
                IndexGroup = 2,
                OnForward = () => ServerHelpers.CheckServer()
            });
            // The restore starts as soon as its progress page is entered.
            _allSteps.Add(BackupRestoreStepKind.RestoreProgress, new BackupRestoreWizardStep(BackupRestoreStepKind.RestoreProgress)
            {
                EnterDelegate = x => RestoreViewModel.StartRestore(),
            });
            _allSteps.Add(BackupRestoreStepKind.RestoreSuccess, new BackupRestoreWizardStep(BackupRestoreStepKind.RestoreSuccess));
            // The failure pages carry no delegates and appear only in a failure flow, whose step
            // list holds just that page.
            _allSteps.Add(BackupRestoreStepKind.BackupFailed, new BackupRestoreWizardStep(BackupRestoreStepKind.BackupFailed));
            _allSteps.Add(BackupRestoreStepKind.RestoreFailed, new BackupRestoreWizardStep(BackupRestoreStepKind.RestoreFailed));

            // RestartCommand is always executable and simply switches the flow back to Backup.
            RestartCommand = new HardCommand(ExecuteRestartCommand, CanExecuteRestartCommand);
            RegisterCommand(RestartCommand);

            // Percent and ErrorCode are registered as properties of this view model so their
            // changes can be reported.
            RegisterProperty<BackupRestoreViewModel, int>(x => x.Percent, false);
            RegisterProperty<BackupRestoreViewModel, int>(x => x.ErrorCode, false);

            // The initial flow is Backup, the same flow RestartCommand returns to.
            FlowKind = FlowKind.Backup;
        }

        #endregion

        #region Methods

        private bool CanExecuteRestartCommand()
        {
            return true;
        }

        private void ExecuteRestartCommand()
        {
            FlowKind = FlowKind.Backup;
        }

        /// <summary>
        /// Switches to the given flow and, when needed, returns to the start page; updates stay
        /// suspended across both steps, and the finally block resumes them even if SetFlow or Start
        /// throws.
        /// </summary>
        public void Restart(FlowKind flowKind)
        {
            SuspendUpdates();
            try
            {
                FlowKind = flowKind;
                // Casting to object makes this a reference check against the shared Start
                // instance, so Start() runs only when the current step is some other object.
                if ((object)CurrentStep != _allSteps[BackupRestoreStepKind.Start])
                    Start();
            }
            finally
            {
                ResumeUpdates(true);
            }
        }

        #endregion

        #region Setting Methods

        public FlowKind FlowKind
        {
            get { return _flowKind; }
            set
            {
                // Equal values return early, so re-selecting the current flow does not rebuild
                // _steps.
                if (_flowKind == value)
                    return;
                
                // The step list is rebuilt before SetProperty stores and reports the new value, so
                // code reacting to the FlowKind change already finds the matching steps.
                SetFlow(value);

                SetProperty(ref _flowKind, value, "FlowKind");
            }
        }

        /// <summary>
        /// Replaces the active step list with the given flow's steps, taken in order from
        /// _allSteps: Backup gives 4 (Start, options, progress, success), Restore gives 5 (Start,
        /// points, options, progress, success), and each failure flow gives 1. An unknown kind
        /// throws ArgumentOutOfRangeException after _steps is already cleared, and the setter then
        /// never stores the value.
        /// </summary>
        private void SetFlow(FlowKind kind)
        {
            _steps.Clear();
            switch (kind)
            {
                case FlowKind.Backup:
                    _steps.Add(_allSteps[BackupRestoreStepKind.Start]);
                    _steps.Add(_allSteps[BackupRestoreStepKind.BackupOptions]);
                    _steps.Add(_allSteps[BackupRestoreStepKind.BackupProgress]);
                    _steps.Add(_allSteps[BackupRestoreStepKind.BackupSuccess]);
                    break;
                case FlowKind.Restore:
                    _steps.Add(_allSteps[BackupRestoreStepKind.Start]);
                    _steps.Add(_allSteps[BackupRestoreStepKind.RestorePoints]);
                    _steps.Add(_allSteps[BackupRestoreStepKind.RestoreOptions]);
                    _steps.Add(_allSteps[BackupRestoreStepKind.RestoreProgress]);
                    _steps.Add(_allSteps[BackupRestoreStepKind.RestoreSuccess]);
                    break;
                case FlowKind.BackupFailed:
                    _steps.Add(_allSteps[BackupRestoreStepKind.BackupFailed]);
                    break;
                case FlowKind.RestoreFailed:
                    _steps.Add(_allSteps[BackupRestoreStepKind.RestoreFailed]);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
    }
}
