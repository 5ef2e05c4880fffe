/*
 * Edits one user account on a detail page by connecting designer-built editors to a
 * UserDetailViewModel. InitializeComponent creates and lays out the editors, and the constructor
 * wraps the PTZ priority lookup in a manager and creates an error manager. OnLoad then calls
 * BindViewModel, which attaches two-way, one-way, action and command bindings between each editor
 * and the model, then hands the model to the error manager. The ViewModel property must be set
 * before the first load, and disposal clears it again and unsubscribes the lookup manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.User
{
    /// <summary>
    /// Builds on DetailPageView, which supplies the Panel and ScrollableControl that
    /// InitializeComponent fills with this page's editors.
    /// </summary>
    public class UserDetailView : DetailPageView
    {
        /// <summary>
        /// Created in the constructor, fed with PtzPriorities in BindViewModel, and unsubscribed
        /// when the control is disposed.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _ptzPriorityManager;
        /// <summary>
        /// Holds whatever was assigned through ViewModel; it is null before assignment and again
        /// after disposal.
        /// </summary>
        private UserDetailViewModel _viewModel;
        /// <summary>
        /// Starts reporting property errors only once BindViewModel sets its DataSource to the
        /// model.
        /// </summary>
        private readonly DxPropertyErrorManager _errorProvider;

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;
        private GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private GarvanexIconEditBox _organization;
        private GarvanexCheckBox _enabled;
        private GarvanexTextBox _email;
        private GarvanexTextBox _fullname;
        private GarvanexTextBox _login;
        private GarvanexCheckedPasswordBox2 _password;
        private GarvanexLookupEditBox _ptzPriority;
        private GarvanexCheckBox _userCannotChangePassword;
        private GarvanexCheckBox _userMustChangePassword;
        private GarvanexCheckBox _passwordNeverExpires;
        private GarvanexCheckedTextBox1 _limitConnections;

        public UserDetailView()
        {
            // Must run before the following lines, because it creates _ptzPriority, whose
            // LookUpEdit they dereference.
            InitializeComponent();            
            _errorProvider = new DxPropertyErrorManager(this);

            // The lookup's properties are formatted before the manager wraps them.
            _ptzPriority.LookUpEdit.Properties.FormatForLookupEntry();
            _ptzPriorityManager = new RepositoryItemLookUpEditManager(_ptzPriority.LookUpEdit.Properties);

            // Cleanup is done in this handler rather than in the Dispose override.
            Disposed += UserDetailView_Disposed;
         }

        private void UserDetailView_Disposed(object sender, EventArgs e)
        {
            // Setting ViewModel to null drops the model reference when the control is disposed.
            ViewModel = null;
            _ptzPriorityManager.Unsubscribe();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // Any value that is not a UserDetailViewModel or null throws InvalidCastException.
            set { _viewModel = (UserDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding happens at load, so ViewModel must be assigned before the control is first
            // shown. Otherwise _viewModel is null here.
            BindViewModel();
        }

        /// <summary>
        /// The first statement dereferences _viewModel, so a view loaded without a model throws
        /// NullReferenceException here.
        /// </summary>
        private void BindViewModel()
        {
            // Supplies a readable field name for the connection-limit property.
            _viewModel.FieldNames = new System.Collections.Generic.Dictionary<string, string>
            {
                {ReflectionHelpers.GetPropertyName<UserDetailViewModel>(x => x.MaximumNumberOfSimultanousConnections), "Maximum number of simulatanous connections"},
            };

            // Two-way bindings, so text typed into these editors flows back into the model's
            // Login, Fullname and Email.
            ControlBindings.AddBinding(_login.TextEdit, x => x.EditValue, _viewModel, x => x.Login);
            ControlBindings.AddBinding(_fullname.TextEdit, x => x.EditValue, _viewModel, x => x.Fullname);
            ControlBindings.AddBinding(_email.TextEdit, x => x.EditValue, _viewModel, x => x.Email);

            // The same IsSetPassword value also drives the description action below, so ticking
            // the box changes both the model and the label text.
            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, _viewModel, x => x.IsSetPassword);
            // The description follows IsSetPassword. When no new password is being set, it reads
            // differently for a new account than for an existing one.
            ControlBindings.AddActionBinding(_password, _viewModel, x => x.IsSetPassword, (box, model) => box.DescriptionLabel.Text =
                model.IsSetPassword
                    ? Garvanex.Shell.Properties.Resources.UserDetailView_DescriptionLabel_IsSetPassword
                    : model.IsNew
                        ? Garvanex.Shell.Properties.Resources.UserDetailView_DescriptionLabel_IsNewPassword
                        : Garvanex.Shell.Properties.Resources.UserDetailView_DescriptionLabel_PasswordNotChanged
                    );

            // For a new account the set-password checkbox is read-only, so the user cannot untick
            // it and a password has to be entered.
            ControlBindings.AddActionBinding(_password.CheckEdit, _viewModel, x => x.IsNew, (c, viewModel) => c.Properties.ReadOnly = viewModel.IsNew);
            // The caption is picked once from IsNew at load time and is not rebound, so a later
            // change to IsNew leaves it as it was.
            _password.Caption = _viewModel.IsNew ? Garvanex.Shell.Properties.Resources.UserDetailView_Passwordbox_Caption_Set : Garvanex.Shell.Properties.Resources.UserDetailView_Passwordbox_Caption_New;
            // The first entry box feeds Password and the second feeds Password2; the second box is
            // shown because IsReenterPasswordEnabled is set in InitializeComponent.
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, _viewModel, x => x.Password);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, _viewModel, x => x.Password2);

            // These three checkboxes bind EditValue, while the set-password and enabled boxes bind
            // Checked.
            ControlBindings.AddBinding(_passwordNeverExpires.CheckEdit, x => x.EditValue, _viewModel, x => x.PasswordNeverExpires);
            ControlBindings.AddBinding(_userCannotChangePassword.CheckEdit, x => x.EditValue, _viewModel, x => x.UserCannotChangePassword);
            ControlBindings.AddBinding(_userMustChangePassword.CheckEdit, x => x.EditValue, _viewModel, x => x.UserMustChangePassword);
            // "Must change password" is disabled while "cannot change password" is checked,
            // through the negating converter.
            ControlBindings.AddOneWayBinding(_userMustChangePassword, x => x.Enabled, _viewModel, x => x.UserCannotChangePassword, x => !x);

            // The "cannot change password" box is enabled only while "must change password" is
            // unchecked and "password never expires" is checked. Together with the binding above,
            // the must-change and cannot-change flags cannot both be turned on from this page.
            ControlBindings.AddActionBinding(_userCannotChangePassword, _viewModel, (box, model) => box.Enabled = !model.UserMustChangePassword && model.PasswordNeverExpires);

            // Ties the account-enabled checkbox to IsEnabled in both directions.
            ControlBindings.AddBinding(_enabled.CheckEdit, x => x.Checked, _viewModel, x => x.IsEnabled);

            // Name and image are display-only here. The organization is changed only through
            // ChangeOrganizationCommand on the button.
            ControlBindings.AddOneWayBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, _viewModel, x => x.OrganizationName, false);
            ControlBindings.AddOneWayBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, _viewModel, x => x.OrganizationImage, false);
            ControlBindings.AddCommandBinding(_organization.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeOrganizationCommand);
            // The organization row is hidden entirely unless the Organizations feature is present.
            _organization.Visible = Globals.Features.Contains(Feature.Organizations);
            // The organization can only be edited while the account is new. Its button command is
            // bound separately, above.
            ControlBindings.AddBinding(_organization.GarvanexIconTextEditButton.IconTextEdit, x => x.Enabled, _viewModel, x => x.IsNew);

            // Externally managed accounts have these editors disabled permanently. The
            // IsLoginEditable and IsEditable bindings in the else branch are never attached for
            // them.
            if (_viewModel.IsExternal)
            {
                // Fixed assignments rather than bindings, so they do not follow later changes to
                // the model.
                _login.TextEdit.Enabled = false;
                _fullname.TextEdit.Enabled = false;
                _email.TextEdit.Enabled = false;
                _password.CheckEdit.Enabled = false;
                _password.TextEdit.Enabled = false;
            }
            else
            {
                // The login editor follows IsLoginEditable and the full-name editor follows
                // IsEditable, so the two can differ.
                ControlBindings.AddBinding(_login.TextEdit, x => x.Enabled, _viewModel, x => x.IsLoginEditable);
                ControlBindings.AddBinding(_fullname.TextEdit, x => x.Enabled, _viewModel, x => x.IsEditable);
            }

            // Supplies the lookup's list from the model's PtzPriorities before its EditValue is
            // bound further down.
            _ptzPriorityManager.BindLookupEditSource(_viewModel.PtzPriorities);
            // Not-in-list handling is configured before NotInList is subscribed. A PtzPriority
            // value missing from PtzPriorities is then displayed as its own text rather than
            // blank.
            _ptzPriorityManager.HandleNotInList(null);
            _ptzPriorityManager.NotInList += PtzPriorityManagerNotInList;
            ControlBindings.AddBinding(_ptzPriority.LookUpEdit, x => x.EditValue, _viewModel, x => x.PtzPriority);

            // limit connections
            ControlBindings.AddBinding(_limitConnections.CheckEdit, x => x.Checked, _viewModel, x => x.OverrideDefaultConnectionLimit);
            // Two-way binding of the limit value; FieldNames above gives this property its
            // readable name.
            ControlBindings.AddBinding(_limitConnections.TextEdit, x => x.EditValue, _viewModel, x => x.MaximumNumberOfSimultanousConnections);
            // The limit value can only be edited while the override checkbox is checked.
            ControlBindings.AddBinding(_limitConnections.TextEdit, x => x.Enabled, _viewModel, x => x.OverrideDefaultConnectionLimit);

            // The error provider is attached after all bindings are in place.
            _errorProvider.DataSource = _viewModel;
        }

        /// <summary>
        /// Supplies display text for a lookup value that is not in the list by converting the value
        /// to a string. For example, a value of 7 that is missing from PtzPriorities shows as "7".
        /// </summary>
        private void PtzPriorityManagerNotInList(object sender, RepositoryItemLookUpEditManager.NotInListEventArgs e)
        {
            e.DisplayText = e.Value.ToString();
        }

        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every editor and suspends layout and initialization while it configures them.
        /// Settings come from the resources of this class, and each editor goes into column 0 of
        /// the inner table. The rows run: login 0, enabled 1, full name 2, email 3, password 4,
        /// never expires 5, must change 6, cannot change 7, organization 8, PTZ priority 9 and
        /// connection limit 10. EndInit and ResumeLayout calls at the end close each BeginInit and
        /// SuspendLayout opened at the start.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserDetailView));
            _innerTableLayoutPanel = new GarvanexTableLayoutPanel();
            _userCannotChangePassword = new GarvanexCheckBox();
            _userMustChangePassword = new GarvanexCheckBox();
            _passwordNeverExpires = new GarvanexCheckBox();
            _ptzPriority = new GarvanexLookupEditBox();
            _organization = new GarvanexIconEditBox();
            _enabled = new GarvanexCheckBox();
            _email = new GarvanexTextBox();
            _fullname = new GarvanexTextBox();
            _login = new GarvanexTextBox();
            _password = new GarvanexCheckedPasswordBox2();
            _limitConnections = new GarvanexCheckedTextBox1();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)_userCannotChangePassword.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_userMustChangePassword.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_passwordNeverExpires.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_organization.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_enabled.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_email.TextEditProperties).BeginInit();
            ((ISupportInitialize)_fullname.TextEditProperties).BeginInit();
            ((ISupportInitialize)_login.TextEditProperties).BeginInit();
            ((ISupportInitialize)_password.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_password.TextEdit1Properties).BeginInit();
            ((ISupportInitialize)_password.TextEdit2Properties).BeginInit();
            SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(_innerTableLayoutPanel);
            // 
            // ScrollableControl
            // 
            ScrollableControl.Control = Panel;
            ScrollableControl.ControlDockStyle = DockStyle.Top;
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
            _innerTableLayoutPanel.Controls.Add(_userCannotChangePassword, 0, 7);
            _innerTableLayoutPanel.Controls.Add(_userMustChangePassword, 0, 6);
            _innerTableLayoutPanel.Controls.Add(_passwordNeverExpires, 0, 5);
            _innerTableLayoutPanel.Controls.Add(_ptzPriority, 0, 9);
            _innerTableLayoutPanel.Controls.Add(_organization, 0, 8);
            _innerTableLayoutPanel.Controls.Add(_enabled, 0, 1);
            _innerTableLayoutPanel.Controls.Add(_email, 0, 3);
            _innerTableLayoutPanel.Controls.Add(_fullname, 0, 2);
            _innerTableLayoutPanel.Controls.Add(_login, 0, 0);
            _innerTableLayoutPanel.Controls.Add(_password, 0, 4);
            _innerTableLayoutPanel.Controls.Add(_limitConnections, 0, 10);
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _userCannotChangePassword
            // 
            resources.ApplyResources(_userCannotChangePassword, "_userCannotChangePassword");
            _userCannotChangePassword.Checked = false;
            _userCannotChangePassword.CheckEditProperties.Caption = resources.GetString("_userCannotChangePassword.CheckEditProperties.Caption");
            _userCannotChangePassword.CheckStyle = ((CheckStyles)(-2));
            _userCannotChangePassword.IsDescriptionVisible = true;
            _userCannotChangePassword.Name = "_userCannotChangePassword";
            // 
            // _userMustChangePassword
            // 
            resources.ApplyResources(_userMustChangePassword, "_userMustChangePassword");
            _userMustChangePassword.Checked = false;
            _userMustChangePassword.CheckEditProperties.Caption = resources.GetString("_userMustChangePassword.CheckEditProperties.Caption");
            _userMustChangePassword.CheckStyle = ((CheckStyles)(-2));
            _userMustChangePassword.IsDescriptionVisible = true;
            _userMustChangePassword.Name = "_userMustChangePassword";
            // 
            // _passwordNeverExpires
            // 
            resources.ApplyResources(_passwordNeverExpires, "_passwordNeverExpires");
            _passwordNeverExpires.Checked = false;
            _passwordNeverExpires.CheckEditProperties.Caption = resources.GetString("_passwordNeverExpires.CheckEditProperties.Caption");
            _passwordNeverExpires.CheckStyle = ((CheckStyles)(-2));
            _passwordNeverExpires.IsDescriptionVisible = true;
            _passwordNeverExpires.Name = "_passwordNeverExpires";
            // 
            // _ptzPriority
            // 
            resources.ApplyResources(_ptzPriority, "_ptzPriority");
            _ptzPriority.EditMaximumSize = new Size(380, 0);
            _ptzPriority.Name = "_ptzPriority";
            // 
            // _organization
            // 
            resources.ApplyResources(_organization, "_organization");
            _organization.EditMaximumSize = new Size(380, 0);
            _organization.IconTextEditButtonMaximumSize = new Size(0, 0);
            _organization.IconTextEditProperties.Image = null;
            _organization.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _organization.IconTextEditProperties.ReadOnly = true;
            _organization.IsButtonVisible = true;
            _organization.Name = "_organization";
            // 
            // _enabled
            // 
            resources.ApplyResources(_enabled, "_enabled");
            _enabled.Checked = false;
            _enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            _enabled.CheckStyle = ((CheckStyles)(-2));
            _enabled.IsDescriptionVisible = true;
            _enabled.Name = "_enabled";
            // 
            // _email
            // 
            resources.ApplyResources(_email, "_email");
            _email.EditMaximumSize = new Size(380, 0);
            _email.Name = "_email";
            // 
            // _fullname
            // 
            resources.ApplyResources(_fullname, "_fullname");
            _fullname.EditMaximumSize = new Size(380, 0);
            _fullname.Name = "_fullname";
            // 
            // _login
            // 
            resources.ApplyResources(_login, "_login");
            _login.EditMaximumSize = new Size(380, 0);
            _login.Name = "_login";
            // 
            // _password
            // 
            resources.ApplyResources(_password, "_password");
            _password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            _password.EditMaximumSize = new Size(380, 0);
            _password.IsDescriptionVisible = true;
            _password.IsPanelAutoDisabled = false;
            _password.IsReenterPasswordEnabled = true;
            _password.Name = "_password";
            // 
            // _limitConnections
            // 
            resources.ApplyResources(_limitConnections, "_limitConnections");
            _limitConnections.EditMaximumSize = new Size(380, 0);
            _limitConnections.IsDescriptionVisible = true;
            _limitConnections.IsPanelAutoDisabled = false;
            _limitConnections.Name = "_limitConnections";
            // 
            // UserDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "UserDetailView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)_userCannotChangePassword.CheckEditProperties).EndInit();
            ((ISupportInitialize)_userMustChangePassword.CheckEditProperties).EndInit();
            ((ISupportInitialize)_passwordNeverExpires.CheckEditProperties).EndInit();
            ((ISupportInitialize)_organization.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_enabled.CheckEditProperties).EndInit();
            ((ISupportInitialize)_email.TextEditProperties).EndInit();
            ((ISupportInitialize)_fullname.TextEditProperties).EndInit();
            ((ISupportInitialize)_login.TextEditProperties).EndInit();
            ((ISupportInitialize)_password.CheckEditProperties).EndInit();
            ((ISupportInitialize)_password.TextEdit1Properties).EndInit();
            ((ISupportInitialize)_password.TextEdit2Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
