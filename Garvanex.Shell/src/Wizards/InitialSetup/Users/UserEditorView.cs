/*
 * Shows an editable user record (login, full name, e-mail, active flag and an optional password
 * pair) bound to a UserEditorViewModel. The constructor gives every editor a fixed tint, and
 * PropertyUpdated shows that tint only while the bound aggregated property reports IsChanged.
 * BindViewModel wires two-way editor bindings, action bindings that retext captions on IsNew and
 * IsSetPassword, and the Apply and Cancel commands. UnbindViewModel undoes both the Leave handler
 * and every registered binding.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    public partial class UserEditorView : GarvanexXtraView
    {
        public UserEditorView()
        {
            InitializeComponent();

            // The tint stays hidden until PropertyUpdated sets UseBackColor for an editor, so it
            // marks edited fields only.
            var backcolor = System.Drawing.Color.FromArgb(213, 234, 235);

            _login.TextEdit.Properties.Appearance.BackColor = backcolor;
            _fullname.TextEdit.Properties.Appearance.BackColor = backcolor;
            _email.TextEdit.Properties.Appearance.BackColor = backcolor;
            _enabled.CheckEdit.Properties.Appearance.BackColor = backcolor;
            _password.TextEdit.Properties.Appearance.BackColor = backcolor;
            _password.TextEdit2.Properties.Appearance.BackColor = backcolor;
        }

        /// <summary>
        /// A direct cast, so a ViewModel of any other non-null type throws InvalidCastException on
        /// first use.
        /// </summary>
        public UserEditorViewModel EditorViewModel { get { return (UserEditorViewModel)ViewModel; } }

        protected override void BindViewModel()
        {
            // Both error helpers point at the same object; one is typed through EditorViewModel
            // and the other through the base ViewModel.
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = EditorViewModel });
            ControlBindings.Register(new Controls.Helpers.ValidationErrorUiInformer(this) { DataSource = ViewModel });
            
            // OnPropertyChanged pushes every keystroke to the view model immediately, instead of
            // waiting for the editor to validate or lose focus.
            ControlBindings.AddBinding(_login.TextEdit, x =>
                                                        x.EditValue,
                                       EditorViewModel,
                                       x => x.Login,
                                       System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_fullname.TextEdit,
                                       x => x.EditValue,
                                       EditorViewModel,
                                       x => x.FullName,
                                       System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_email.TextEdit, x => x.EditValue, EditorViewModel, x => x.Email, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_enabled.CheckEdit, x => x.EditValue, EditorViewModel, x => x.IsEnabled, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, EditorViewModel, x => x.Password, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, EditorViewModel, x => x.Password2, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);


            // Runs whenever IsNew changes and retexts the header and both buttons between the
            // new-user and edit-user wording.
            ControlBindings.AddActionBinding(this, EditorViewModel, x => x.IsNew, (c, vm) =>
            {
                _caption.Text = vm.IsNew ? Resources.UserEditorView_Caption_IsNew : Resources.UserEditorView_Caption_IsNotNew;
                _apply.Text = vm.IsNew ? Resources.UserEditorView_Apply_IsNew : Resources.UserEditorView_Apply_IsNotNew;
                _cancel.Text = vm.IsNew ? Resources.UserEditorView_Cancel_IsNew : Resources.UserEditorView_Cancel_IsNotNew;
            });


            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, EditorViewModel, x => x.IsSetPassword, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddActionBinding(_password, EditorViewModel, x => x.IsSetPassword, (box, model) =>
            {
                // Three cases: a requested password change shows the set text; otherwise a new
                // user shows the new-password text; otherwise an existing user shows the unchanged
                // text.
                box.DescriptionLabel.Text = model.IsSetPassword ? Resources.UserEditorView_DescriptionLabel_IsSetPassword :
                                            model.IsNew ? Resources.UserEditorView_DescriptionLabel_IsNewPassword : Resources.UserEditorView_DescriptionLabel_PasswordNotChanged;
            });

            // Read once at bind time, so a later change of IsNew does not update this caption.
            _password.Caption = EditorViewModel.IsNew ? Resources.UserEditorView_Passwordbox_Caption_Set : Resources.UserEditorView_Passwordbox_Caption_New;


            // Each editor follows its own aggregated property's IsChanged, so only fields that
            // differ from their loaded value are tinted.
            ControlBindings.AddActionBinding(_login.TextEdit, EditorViewModel.LoginProperty, x => x.IsChanged, PropertyUpdated);
            ControlBindings.AddActionBinding(_fullname.TextEdit, EditorViewModel.FullNameProperty, x => x.IsChanged, PropertyUpdated);
            ControlBindings.AddActionBinding(_email.TextEdit, EditorViewModel.EmailProperty, x => x.IsChanged, PropertyUpdated);
            ControlBindings.AddActionBinding(_enabled.CheckEdit, EditorViewModel.IsEnabledProperty, x => x.IsChanged, PropertyUpdated);
            ControlBindings.AddActionBinding(_password.TextEdit, EditorViewModel.PasswordProperty, x => x.IsChanged, PropertyUpdated);
            // Both password editors follow PasswordProperty, so the confirmation box is tinted
            // together with the first one.
            ControlBindings.AddActionBinding(_password.TextEdit2, EditorViewModel.PasswordProperty, x => x.IsChanged, PropertyUpdated);

            ControlBindings.AddActionBinding(_apply, EditorViewModel, x => x.IsNew, (c, vm) =>
            {
                c.Text = vm.IsNew ? Resources.UserEditorView_Apply_IsNew : Resources.UserEditorView_Apply_IsNotNew;
            });

            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CanceCommand);

            // Detached again in UnbindViewModel, so a rebind does not stack handlers.
            _fullname.TextEdit.Leave += TextEdit_Leave;
        }

        private void TextEdit_Leave(object sender, EventArgs e)
        {
            // Once the user leaves the full-name editor, the view model no longer keeps the title
            // synchronized with the name.
            EditorViewModel.IsTitleSynchronizedWithName = false;
        }

        private void PropertyUpdated(BaseEdit e, Garvanex.Infrastructure.Bindings.AggregatedProperties.IProperty p)
        {
            // True shows the constructor's tint and false reverts to the default editor
            // background.
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
        }

        protected override void UnbindViewModel()
        {
            _fullname.TextEdit.Leave -= TextEdit_Leave;
            // Removes every binding registered in BindViewModel, including the error helpers and
            // command bindings.
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
