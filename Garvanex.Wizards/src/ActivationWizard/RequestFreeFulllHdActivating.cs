using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure;
using Garvanex.Wizards.Properties;
using Garvanex.Controls;
using System.Windows.Forms;

namespace Garvanex.Wizards.ActivationWizard
{
    public partial class RequestFreeFulllHdActivating : ActivationWizardStepView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RequestFreeFulllHdActivating" /> class.
        /// </summary>
        public RequestFreeFulllHdActivating()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the name of the step.
        /// </summary>
        /// <returns>The step name.</returns>
        protected override string GetStepName()
        {
            // This name also goes into the header caption built in BindViewModel.
            return Resources.RequestFreeFulllHdActivating_StepName.ToUi();
        }

        /// <summary>
        /// Binds the view model.
        /// </summary>
        protected override void BindViewModel()
        {
            // The caption follows Step, so it updates whenever the wizard's step number changes.
            this.ControlBindings.AddOneWayBinding(this._header, x => x.Text, this.LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, this.GetStepName()));

            // One-way is enough because the memo is read-only and only displays the request text.
            this.ControlBindings.AddOneWayBinding(this._request, x => x.Text, this.LicenseActivationWizardViewModel.RequestFormViewModel, x => x.DisplayText, false);
            // Cancel is the only footer command on this step.
            this.ControlBindings.AddCommandBinding(this._cancel, this.LicenseActivationWizardViewModel.CancelCommand);
        }
    }
}
