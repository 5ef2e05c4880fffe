/*
 * Runs a setup wizard as a dialog. Derived classes fill the step list; Start resets every step and
 * points at the first, and the next-step command runs the current step and advances only when its
 * Run returns true. The step index goes from 0 up to the step count, where the count itself marks
 * the finished state with its own texts, and pressing next there starts over. The exit and
 * launch-client commands close the dialog and record in the result whether the client was started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    public class WizardViewModel : DialogViewModel
    {
        #region Protected Fields

        /// <summary>
        /// Filled by derived classes. Start and the commands index into it, so it must hold the
        /// steps before Start is called.
        /// </summary>
        protected List<WizardStepViewModel> WizardViewModelSteps;

        #endregion
        #region Private Fields

        /// <summary>
        /// Index of the current step, from 0 to WizardViewModelSteps.Count inclusive; the count
        /// means every step has finished.
        /// </summary>
        private int _stepIndex;

        #endregion
        #region Constructors

        protected WizardViewModel()
        {
            Result = new WizardViewModelResult();
            RegisterCommand(ExecuteNextStepCommand = new HardCommand(ExecuteExecuteNextStepCommand, CanExecuteExecuteNextStepCommand));
            RegisterCommand(LaunchClientCommand = new HardCommand(ExecuteLaunchClientCommand, CanExecuteLaunchClientCommand));
            RegisterCommand(SkipNextStepCommand = new HardCommand(ExecuteSkipNextStepCommand, CanExecuteSkipNextStepCommand));
            RegisterCommand(ExitCommand = new HardCommand(ExecuteExitCommand, CanExecuteExitCommand));

            RegisterProperty<WizardViewModel, string>(x => x.Caption, false);
            RegisterProperty<WizardViewModel, string>(x => x.Description, false);
            RegisterProperty<WizardViewModel, string>(x => x.Header, false);
            RegisterProperty<WizardViewModel, string>(x => x.StepsDescription, false);
            RegisterProperty<WizardViewModel, string>(x => x.CurrentStepActionDescription, false);
            RegisterProperty<WizardViewModel, string>(x => x.CurrentStepCommandText, false);
            RegisterProperty<WizardViewModel, string>(x => x.ExitCommandText, false);
        }

        #endregion

        private WizardViewModelResult WizardViewModelResult
        {
            get { return (WizardViewModelResult)Result; }
        }

        public IEnumerable<WizardStepViewModel> Steps
        {
            get { return WizardViewModelSteps; }
        }

        public string Header { get; private set; }

        public string Description { get; protected set; }

        public string StepsDescription { get; protected set; }

        public string CurrentStepActionDescription { get; private set; }

        public string CurrentStepCommandText { get; private set; }

        public ICommand SkipNextStepCommand { get; private set; }

        public ICommand ExecuteNextStepCommand { get; private set; }

        public ICommand LaunchClientCommand { get; private set; }

        public ICommand ExitCommand { get; private set; }

        public string ExitCommandText { get; private set; }

        /// <summary>
        /// Steps are reset from last to first before the index goes back to 0, and the header and
        /// exit text return to their starting values.
        /// </summary>
        public void Start()
        {
            _stepIndex = 0;
            Header = Resources.WizardViewModel_Start_Header;
            ExitCommandText = Resources.WizardViewModel_Start_ExitText;

            foreach (var wizardStepViewModel in WizardViewModelSteps.AsEnumerable().Reverse())
            {
                wizardStepViewModel.Reset();
            }

            SetIndex(0);
            UpdateState();
        }

        /// <summary>
        /// An index equal to the step count switches to the finished texts; any larger index would
        /// throw on the list access.
        /// </summary>
        private void SetIndex(int index)
        {
            if (index == WizardViewModelSteps.Count)
            {
                ExitCommandText = Resources.WizardViewModel_SetIndex_ExitText;
                CurrentStepCommandText = Resources.WizardViewModel_SetIndex_CurrentStepText;
                CurrentStepActionDescription = Resources.WizardViewModel_SetIndex_CurrentStepDescription;

                return;
            }

            var wizardStepViewModel = WizardViewModelSteps[index];
            CurrentStepCommandText = string.Format(Resources.WizardViewModel_SetIndex_CurrentStepText_Format, wizardStepViewModel.Caption);
            CurrentStepActionDescription = wizardStepViewModel.ActionDescription;
        }

        private bool CanExecuteSkipNextStepCommand()
        {
            return false;
        }

        /// <summary>
        /// Asks the current step to cancel and moves on only if Cancel returns true.
        /// </summary>
        private void ExecuteSkipNextStepCommand()
        {
            var wizardStepViewModel = WizardViewModelSteps[_stepIndex];

            if (wizardStepViewModel.Cancel())
            {
                AdvanceStep();
            }
        }

        /// <summary>
        /// At the finished index the wizard restarts instead of running a step. Otherwise, a step
        /// whose Run returns false keeps the wizard on the same step.
        /// </summary>
        private void ExecuteExecuteNextStepCommand()
        {
            if (_stepIndex == WizardViewModelSteps.Count)
            {
                Start();
                
                return;
            }

            var wizardStepViewModel = WizardViewModelSteps[_stepIndex];

            if (wizardStepViewModel.Run()) AdvanceStep();
        }

        /// <summary>
        /// The header shows the step just completed before the index moves. With 3 steps, finishing
        /// index 0 formats 1 and 3 and moves to index 1; finishing index 2 moves to 3, the finished
        /// state.
        /// </summary>
        private void AdvanceStep()
        {
            Header = string.Format(Resources.WizardViewModel_AdvanceStep_Header_Format, _stepIndex + 1, WizardViewModelSteps.Count);
            SetIndex(_stepIndex = _stepIndex + 1);
            UpdateState();
        }

        private bool CanExecuteExecuteNextStepCommand()
        {
            return true;
        }

        private void ExecuteExitCommand()
        {
            WizardViewModelResult.IsClientStarted = false;
            Close(false);
        }

        private bool CanExecuteExitCommand()
        {
            return true;
        }

        /// <summary>
        /// Starts the monitor executable found in the directory of this assembly, then marks the
        /// client as started and closes. Any exception from the start leaves the result unchanged
        /// and the dialog open.
        /// </summary>
        private void ExecuteLaunchClientCommand()
        {
            try
            {
                string assemblyPath = Assembly.GetExecutingAssembly().Location;
                string installDirPath = Path.GetDirectoryName(assemblyPath) ?? string.Empty;
                string monitorPath = Path.Combine(installDirPath, "CYNOTECMonitor.exe");

                var startInfo = new System.Diagnostics.ProcessStartInfo(monitorPath);
                System.Diagnostics.Process.Start(startInfo);

                WizardViewModelResult.IsClientStarted = true;
                Close(false);
            }
            catch (Exception)
            {
            }
        }

        private bool CanExecuteLaunchClientCommand()
        {
            return true;
        }
    }
}
