/*
 * Shows the wizard step reached when online activation fails, binding its header, caption,
 * read-only license key, failure reason and two buttons to the shared
 * LicenseActivationWizardViewModel. BindViewModel sets up all of these bindings, and
 * UnbindViewModel removes every one of them in a single call.
 */
using System.Windows.Forms;
using Garvanex.Wizards.Properties;

namespace Garvanex.Wizards.ActivationWizard
{
    public partial class ActivateOnlineFailedView : ActivationWizardStepView
    {
        public ActivateOnlineFailedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks the step title according to whether the current activation type counts as an
        /// upgrade. The header binding in BindViewModel uses this title each time it builds the
        /// caption.
        /// </summary>
        protected override string GetStepName()
        {
            return ActivationWizardStepViewHelper.IsUgrade(LicenseActivationWizardViewModel.ActivationType) ? Resources.ActivateOnlineFailedView_StepName_IsUgrade : Resources.ActivateOnlineFailedView_StepName_IsNotUgrade;
        }

        private string GetCaptionText(ActivationType activationType)
        {
            return ActivationWizardStepViewHelper.IsUgrade(LicenseActivationWizardViewModel.ActivationType) ? Resources.ActivateOnlineFailedView_CaptionText_IsUgrade : Resources.ActivateOnlineFailedView_CaptionText_IsNotUgrade;
        }

        protected override void BindViewModel()
        {
            // The header text is rebuilt from the step number and the step title, so it follows
            // the view model's Step value.
            ControlBindings.AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName()));
            ControlBindings.AddOneWayBinding(_caption, x => x.Text, LicenseActivationWizardViewModel, x => x.ActivationType, GetCaptionText);
            ControlBindings.AddBinding(_licenseKey, x => x.Text, LicenseActivationWizardViewModel, x => x.LicenseKey);
            ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand);
            // FailureReason is shown in a label that the designer sets to render HTML and open
            // hyperlinks, so the reason text may carry markup and links.
            ControlBindings.AddBinding(_reason, x => x.Text, LicenseActivationWizardViewModel, x => x.FailureReason);
            // The restart button runs CancelCommand with the parameter false. Its caption comes
            // from GetRestartCaption, which chooses a text from the activation type that the
            // binding passes in.
            ControlBindings.AddParameterizedCommandBinding(_restart, LicenseActivationWizardViewModel.CancelCommand, false);
            ControlBindings.AddBinding(_restart, x => x.Text, LicenseActivationWizardViewModel, x => x.ActivationType, GetRestartCaption);
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        private string GetRestartCaption(ActivationType activationType)
        {
            return ActivationWizardStepViewHelper.IsUgrade(activationType) ? Resources.ActivateOnlineFailedView_RestartCaption_IsUgrade : Resources.ActivateOnlineFailedView_RestartCaption_IsNotUgrade;
        }
    }
}
