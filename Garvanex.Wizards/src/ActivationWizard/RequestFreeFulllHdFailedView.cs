/*
 * Shows a failed-request step of the activation wizard: the constructor builds the controls, and
 * BindViewModel ties them to the shared LicenseActivationWizardViewModel. The header, request text
 * and failure reason come from that view model, and the restart and exit buttons run its commands.
 */
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure;
using Garvanex.Wizards.Properties;
using Garvanex.Controls.Helpers;
using System.Windows.Forms;

namespace Garvanex.Wizards.ActivationWizard
{
    public partial class RequestFreeFulllHdFailedView : ActivationWizardStepView
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestFreeFulllHdFailedView" /> class.
        /// </summary>
        public RequestFreeFulllHdFailedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the name of the step.
        /// </summary>
        /// <returns>The step name.</returns>
        protected override string GetStepName()
        {
            // Returns the resource string as is, without the ToUi call the activating step
            // applies.
            return Resources.RequestFreeFulllHdFailedView_StepName;
        }

        /// <summary>
        /// Binds the view model.
        /// </summary>
        protected override void BindViewModel()
        {
            // The caption is rebuilt whenever Step changes, combining the step number with this
            // view's name.
            this.ControlBindings.AddOneWayBinding(this._header, x => x.Text, this.LicenseActivationWizardViewModel, x => x.Step, stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, this.GetStepName()));

            this.ControlBindings.AddOneWayBinding(this._request, x => x.Text, this.LicenseActivationWizardViewModel.RequestFormViewModel, x => x.DisplayText, false);

            // Restart is bound to CancelCommand, the same command the activating step's cancel
            // button uses.
            this.ControlBindings.AddCommandBinding(this._restart, this.LicenseActivationWizardViewModel.CancelCommand);
            this.ControlBindings.AddCommandBinding(this._exit, this.LicenseActivationWizardViewModel.ExitCommand);
            // Unlike the one-way bindings above, this uses AddBinding with the OnPropertyChanged
            // update mode.
            this.ControlBindings.AddBinding(this._reason, x => x.Text, this.LicenseActivationWizardViewModel, x => x.FailureReason, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
