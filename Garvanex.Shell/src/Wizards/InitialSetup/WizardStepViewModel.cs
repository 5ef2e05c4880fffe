using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    /// <summary>
    /// One step of a quick setup wizard: its item in the wizard view (image, caption, description,
    /// done mark) and the delegate that does the step's work.
    /// </summary>
    public class WizardStepViewModel : NotifyPropertyChangedBase
    {
        private readonly WizardViewModel _wizardViewModel;
        private string _description;
        private bool _isCompleted;

        public WizardStepViewModel(WizardViewModel wizardViewModel)
        {
            _wizardViewModel = wizardViewModel;
        }

        public WizardViewModel WizardViewModel
        {
            get { return _wizardViewModel; }
        }

        public Image Image { get; set; }

        public string Caption { get; set; }

        /// <summary>
        /// Shown while the step has not run, and again after a reset.
        /// </summary>
        public string DefaultDescription { get; set; }

        /// <summary>
        /// What pressing the next-step button does; the wizard shows it for the current step.
        /// </summary>
        public string ActionDescription { get; set; }

        public Func<WizardStepViewModel, WizardStepResult> ExecuteDelegate { get; set; }

        public string Description
        {
            get { return _description ?? DefaultDescription; }
            private set { SetProperty(ref _description, value, "Description"); }
        }

        public bool IsCompleted
        {
            get { return _isCompleted; }
            private set { SetProperty(ref _isCompleted, value, "IsCompleted"); }
        }

        public WizardStepState State { get; private set; }

        /// <summary>
        /// Runs the step. True moves the wizard on: the step completed, or it did not and the user
        /// chose to go on without it. Otherwise the wizard stays on this step so it can run again.
        /// </summary>
        public bool Run()
        {
            var result = ExecuteDelegate != null ? ExecuteDelegate(this) : WizardStepResult.Default();
            State = result.State;

            switch (result.State)
            {
                case WizardStepState.Completed:
                case WizardStepState.Skipped:
                    Description = string.Format(Resources.WizardStepViewModel_WizardStepState_Completed_Format, result.Description ?? DefaultDescription);
                    IsCompleted = true;
                    return true;

                case WizardStepState.Cancelled:
                    Description = string.Format(Resources.WizardStepViewModel_WizardStepState_Cancelled_Format, result.Description ?? DefaultDescription);
                    break;

                case WizardStepState.Failed:
                    Description = string.Format(Resources.WizardStepViewModel_WizardStepState_Failed_Format, result.Description ?? DefaultDescription);
                    break;

                default:
                    // The user left the step's first question: nothing was done and nothing asked.
                    Description = result.Description;
                    return false;
            }

            IsCompleted = false;
            return DialogUtils.ShowQuestion(string.Format(Resources.WizardStepViewModel_Run_Question_Format, Caption)) == DialogResult.Yes;
        }

        /// <summary>
        /// Skips the step without running it.
        /// </summary>
        public bool Cancel()
        {
            State = WizardStepState.Skipped;
            Description = string.Format(Resources.WizardStepViewModel_WizardStepState_Cancelled_Format, DefaultDescription);
            IsCompleted = false;
            return true;
        }

        public void Reset()
        {
            State = WizardStepState.Unknown;
            Description = null;
            IsCompleted = false;
        }
    }
}
