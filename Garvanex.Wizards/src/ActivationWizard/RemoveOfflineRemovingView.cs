/*
 * A wizard step with no action of its own: its header shows a caption built from the view model's
 * current Step and this step's name, and its only button cancels the wizard.
 */
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Wizards.ActivationWizard
{
    public partial class RemoveOfflineRemovingView : ActivationWizardStepView
    {
        public RemoveOfflineRemovingView()
        {
            InitializeComponent();
        }

        protected override string GetStepName()
        {
            return Garvanex.Wizards.Properties.Resources.RemoveOfflineRemovingView_StepName;
        }

        protected override void BindViewModel()
        {
            // The header text is recomputed from Step through GetStepCaption, and the cancel
            // button is tied to CancelCommand with UpdateBinding.
            ControlBindings
                .AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step, s => ActivationWizardStepViewHelper.GetStepCaption(s, GetStepName()))
                .AddCommandBinding(_cancel, LicenseActivationWizardViewModel.CancelCommand, BindingOptions.UpdateBinding);
        }
    }
}
