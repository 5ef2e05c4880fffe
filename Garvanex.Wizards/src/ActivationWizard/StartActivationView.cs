/*
 * First step of the activation wizard. Its constructor maps four checkboxes to ActivationType
 * values in a CheckEditGroup. BindViewModel binds that group's Value to the view model's
 * ActivationType and wires OK and Exit to the Next and Exit commands. It also hides options that
 * do not apply to the product, then moves a checked but hidden choice onto another option.
 */
#region Using Directives

using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Wizards.Properties;
using CentralServer;

#endregion

namespace Garvanex.Wizards.ActivationWizard
{
    public partial class StartActivationView : ActivationWizardStepView
    {
        // Variables
        private readonly CheckEditGroup<ActivationType> _radioEditGroup;

        public StartActivationView()
        {
            InitializeComponent();
            // The group is built after InitializeComponent because the checkboxes' CheckEdit
            // editors exist only from then on.
            _radioEditGroup = new CheckEditGroup<ActivationType>();
            _radioEditGroup.Add(_activateOnline.CheckEdit, ActivationType.ActivateOnline);
            _radioEditGroup.Add(_activateOffline.CheckEdit, ActivationType.ActivateOffline);
            _radioEditGroup.Add(_requestFreeFullHd.CheckEdit, ActivationType.RequestFreeFulllHd);
            _radioEditGroup.Add(_requestEvaluation.CheckEdit, ActivationType.RequestEvaluation);
        }

        #region Method Region

        #region Overrides of ActivationWizardStepView

        protected override string GetStepName()
        {
            return Resources.StartActivationView_StepName;
        }

        protected override void BindViewModel()
        {
            ControlBindings.AddOneWayBinding
            (
                _header,
                x => x.Text,
                LicenseActivationWizardViewModel,
                x => x.Step,
                stepNumber => ActivationWizardStepViewHelper.GetStepCaption(stepNumber, GetStepName())
            );

            ControlBindings.AddCommandBinding(_ok, LicenseActivationWizardViewModel.NextCommand);
            ControlBindings.AddCommandBinding(_exit, LicenseActivationWizardViewModel.ExitCommand);

            ControlBindings.AddNotifyPropertyChangedBinding
            (
                _radioEditGroup,
                x => x.Value,
                LicenseActivationWizardViewModel,
                x => x.ActivationType
            );

            // The free Full HD request is offered only for the two vendor keys tested here.
            if (LicenseActivationWizardViewModel.ProductVendor != VendorKeyManager.VendorKey &&
                LicenseActivationWizardViewModel.ProductVendor != VendorKeyManager.VendorKeyRensalor)
            {
                _requestFreeFullHd.Visible = false;
            }

            if (LicenseActivationWizardViewModel.ProductType == ProductType.ActivityTrackerSetting)
            {
                _requestFreeFullHd.Visible = false;
                _requestEvaluation.Visible = false;
            }

            // The checks run in the order online, offline, free Full HD, evaluation, so a choice
            // moved onto a hidden option moves on again. For example, a checked but hidden free
            // Full HD option passes the check to evaluation.
            if (!_activateOnline.Visible && _activateOnline.CheckEdit.Checked)
            {
                _activateOffline.CheckEdit.Checked = true;
            }

            if (!_activateOffline.Visible && _activateOffline.CheckEdit.Checked)
            {
                _requestFreeFullHd.CheckEdit.Checked = true;
            }

            if (!_requestFreeFullHd.Visible && _requestFreeFullHd.CheckEdit.Checked)
            {
                _requestEvaluation.CheckEdit.Checked = true;
            }
        }

        #endregion

        #endregion
    }
}
