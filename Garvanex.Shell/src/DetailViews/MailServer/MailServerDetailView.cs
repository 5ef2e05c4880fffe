/*
 * Edits a mail server record through MailServerDetailViewModel. On load the view fills the
 * security-mode lookup, binds each editor to a view-model property, and then attaches error
 * providers that read their errors from the same view model. BindViewModel and the error manager
 * both read _viewModel, so the ViewModel setter is expected to have been given the model before
 * the control loads. The password box caption and description follow the model's IsNew and
 * IsSetPassword flags.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    /// <summary>
    /// Add/Edit MailServer
    /// </summary>
    public partial class MailServerDetailView : DetailPageView
    {

        private MailServerDetailViewModel _viewModel;

        public MailServerDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                // A non-null value of any other type makes this cast throw an
                // InvalidCastException, while null is stored as is.
                _viewModel = (MailServerDetailViewModel)value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            LookupHelpers.BindLookupEditSource(_securityMode.LookUpEdit.Properties, Globals.Lookups.MailServerSecurityModes);

            BindViewModel();

            // Only six editors get error providers, the password box getting two (TextEdit and
            // TextEdit2), so errors on username, security mode or the aggregation fields are not
            // shown next to those editors.
            var dxErrorManager = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            DxBiningUtils.SetupErrorProvider(_title.TextEdit, dxErrorManager);
            DxBiningUtils.SetupErrorProvider(_host.TextEdit, dxErrorManager);
            DxBiningUtils.SetupErrorProvider(_password.TextEdit, dxErrorManager);
            DxBiningUtils.SetupErrorProvider(_password.TextEdit2, dxErrorManager);
            DxBiningUtils.SetupErrorProvider(_sender.TextEdit, dxErrorManager);
            DxBiningUtils.SetupErrorProvider(_port.TextEdit, dxErrorManager);

        }
        private void BindViewModel()
        {
            ControlBindings.AddBinding(_host.TextEdit, x => x.Text, _viewModel, x => x.Host);
            ControlBindings.AddBinding(_port.TextEdit, x => x.Text, _viewModel, x => x.Port);
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title);
            ControlBindings.AddBinding(_username.TextEdit, x => x.Text, _viewModel, x => x.Username);
            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, _viewModel, x => x.IsSetPassword);

            // For a new record the checkbox is read-only, so its value comes only from
            // IsSetPassword.
            ControlBindings.AddActionBinding(_password.CheckEdit, _viewModel, x => x.IsNew, (chchecEdit, viewModel) => chchecEdit.Properties.ReadOnly = viewModel.IsNew);
            // The description picks one of three texts with IsSetPassword checked first; for
            // example IsSetPassword false and IsNew true gives the IsNewPassword text.
            ControlBindings.AddActionBinding(_password, _viewModel, x => x.IsSetPassword, (box, model) =>
                box.DescriptionLabel.Text = model.IsSetPassword ? Resources.MailServerDetailView_DescriptionLabel_IsSetPassword
                                                          : model.IsNew ? Resources.MailServerDetailView_DescriptionLabel_IsNewPassword
                                                                        : Resources.MailServerDetailView_DescriptionLabel_PasswordNotChanged);
            // Set once from IsNew rather than bound, so the caption does not follow later IsNew
            // changes; a new record gets the Set caption and an existing one the New caption.
            _password.Caption = _viewModel.IsNew ? Resources.MailServerDetailView_Passwordbox_Caption_Set
                                                       : Resources.MailServerDetailView_Passwordbox_Caption_New;

            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, _viewModel, x => x.Password);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, _viewModel, x => x.Password2);
            ControlBindings.AddBinding(_securityMode.LookUpEdit, x => x.EditValue, _viewModel, x => x.SecurityMode);
            ControlBindings.AddBinding(_sender.TextEdit, x => x.Text, _viewModel, x => x.Sender);
            ControlBindings.AddBinding(_aggregationCount.TextEdit, x => x.Text, _viewModel, x => x.AggregationCount);
            ControlBindings.AddBinding(_aggregationTime.TextEdit, x => x.Text, _viewModel, x => x.AggregationTime);

        }
    }
}
