/*
 * A wizard step offering one remove action: the header caption follows the view model's Step, the
 * remove button runs ActivateCommand and the footer cancel button runs CancelCommand.
 */
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Wizards.ActivationWizard
{
    public partial class RemoveOfflineView : ActivationWizardStepView
    {
        public RemoveOfflineView()
        {
            InitializeComponent();
        }

        protected override string GetStepName()
        {
            return Garvanex.Wizards.Properties.Resources.RemoveOfflineView_StepName;
        }

        protected override void BindViewModel()
        {
            // This uses the same caption rule as the removing step, passing this view's resource
            // step name to GetStepCaption, and binds both commands with UpdateBinding.
            ControlBindings
                .AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step, s => ActivationWizardStepViewHelper.GetStepCaption(s, GetStepName()))
                .AddCommandBinding(_remove, LicenseActivationWizardViewModel.ActivateCommand, BindingOptions.UpdateBinding)
                .AddCommandBinding(_cancel, LicenseActivationWizardViewModel.CancelCommand, BindingOptions.UpdateBinding);
        }
    }
}
