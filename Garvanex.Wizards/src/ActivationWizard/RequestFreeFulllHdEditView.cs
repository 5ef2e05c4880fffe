/*
 * A wizard step that shows a contact request form and links it to the wizard's view model. The
 * constructor attaches one shared error manager to most editors and fills the two lookup lists.
 * BindViewModel then ties the header caption to the current step, the two buttons to the activate
 * and cancel commands, and each editor to a field of the request form view model. The error
 * manager gets that same form view model as its data source. UnbindViewModel clears the data
 * source before the base unbinding runs.
 */
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Wizards.ActivationWizard
{
    public partial class RequestFreeFulllHdEditView : ActivationWizardStepView
    {
        public RequestFreeFulllHdEditView()
        {
            InitializeComponent();

            // The field is readonly, so it can only be assigned here, once InitializeComponent has
            // created the editors it is attached to. The field-of-application lookup and the
            // newsletter checkbox get no error manager.
            _errorProvider = new DxPropertyErrorManager(this);
            _firstName.SetupErrorProvider(_errorProvider);
            _lastName.SetupErrorProvider(_errorProvider);
            _email.SetupErrorProvider(_errorProvider);
            _phone.SetupErrorProvider(_errorProvider);
            _city.SetupErrorProvider(_errorProvider);
            _country.SetupErrorProvider(_errorProvider);
            _company.SetupErrorProvider(_errorProvider);

            _fieldOfApplicationManager = new RepositoryItemLookUpEditManager(_fieldOfApplication.Properties);
            _fieldOfApplication.Properties.FormatForLookupEntry();
            // Each key/value pair from GetApplications becomes a LookupEntry<int> whose key is the
            // edit value bound later to FieldOfApplication.
            _fieldOfApplication.Properties.DataSource = new BindingList<LookupEntry<int>>(Garvanex.Infrastructure.Applications.GetApplications().Select(x => new LookupEntry<int>(x.Key, x.Value)).ToList());
            _fieldOfApplication.Properties.UpdateRowCount(10);

            _countryManager = new RepositoryItemLookUpEditManager(_country.Properties);
            // The entry with Id 1 is left out of the list, so that country cannot be picked here.
            // Every other country maps its Id to its Name.
            _country.Properties.DataSource = new BindingList<LookupEntry<int>>(Garvanex.Infrastructure.Countries.GetCountries().Where(x => x.Id != 1).Select(x => new LookupEntry<int>(x.Id, x.Name)).ToList());
            _country.Properties.FormatForLookupEntry();
        }

        protected override string GetStepName()
        {
            // BindViewModel also passes this name to GetStepCaption to build the header text.
            return Garvanex.Controls.UiGlobals.ToUi(Garvanex.Wizards.Properties.Resources.RequestFreeFulllHdEditView_StepName);
        }

        protected override void BindViewModel()
        {
            // header
            ControlBindings.AddOneWayBinding(_header, x => x.Text, LicenseActivationWizardViewModel, x => x.Step,
                x => ActivationWizardStepViewHelper.GetStepCaption(x, GetStepName()));

            // commands
            ControlBindings.AddCommandBinding(_activate, LicenseActivationWizardViewModel.ActivateCommand, BindingOptions.Enabled);
            ControlBindings.AddCommandBinding(_cancel, LicenseActivationWizardViewModel.CancelCommand, BindingOptions.Enabled);

            // controls datasource
            ControlBindings.AddBinding(_firstName, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.Firstname);
            ControlBindings.AddBinding(_lastName, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.LastName);
            ControlBindings.AddBinding(_email, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.Email);
            ControlBindings.AddBinding(_phone, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.Phone);
            ControlBindings.AddBinding(_city, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.City);
            ControlBindings.AddBinding(_company, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.Company);

            ControlBindings.AddBinding(_fieldOfApplication, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.FieldOfApplication);
            ControlBindings.AddBinding(_country, x => x.EditValue, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.Country);

            // For the matching vendor the checkbox is hidden and never bound, so
            // SubscribeToNewsletter keeps whatever value the view model already holds.
            if((Vendors)InformationHelper.GetServerProductVendor() == Vendors.TorvonorVendorId)
                _newsletter.Visible = false;
            else
                ControlBindings.AddBinding(_newsletter, x => x.Checked, LicenseActivationWizardViewModel.RequestFormViewModel, x => x.SubscribeToNewsletter);

            // This is set after all bindings are in place and points at the same object the
            // editors are bound to.
            _errorProvider.DataSource = LicenseActivationWizardViewModel.RequestFormViewModel;         
        }

        protected override void UnbindViewModel()
        {
            // The data source is cleared before the base unbind runs, so the error manager no
            // longer refers to the view model.
            _errorProvider.DataSource = null;
            base.UnbindViewModel();
        }
    }
}
