/*
 * Shows a password-change dialog with three masked text boxes for the old password, the new
 * password and the repeated new password, plus OK and Cancel buttons. The constructor builds the
 * layout and names the view model type. BindViewModel reads ViewModel as a
 * ChangePasswordDialogViewModel, registers two error displays, binds each text box to its
 * property, and links the buttons to the view model's commands. UnbindViewModel clears these
 * again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.PasswordChange
{
    /// <summary>
    /// Represents user control for change password ui control.
    /// </summary>
    public partial class ChangePasswordView : GarvanexXtraView, IDialogView
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public ChangePasswordView()
        {
            // This must run first, because BindViewModel reads the text boxes' captions and the
            // buttons created here.
            InitializeComponent();

            ViewModelType = typeof(ChangePasswordDialogViewModel);
        }

        /// <summary>
        /// Gets the setting dialog view model.
        /// </summary>
        private ChangePasswordDialogViewModel ChangePasswordDialogViewModel
        {
            // The direct cast throws InvalidCastException if ViewModel is any other type.
            get { return (ChangePasswordDialogViewModel) ViewModel; }
        }

        /// <summary>
        /// Gets dialog view model.
        /// </summary>
        public IDialogViewModel DialogViewModel
        {
            // With "as", a ViewModel that does not implement IDialogViewModel gives null instead
            // of an exception.
            get { return ViewModel as IDialogViewModel; }
        }

        /// <summary>
        /// Gets accept button control.
        /// </summary>
        public IButtonControl AcceptButton
        {
            // IButtonControl is the type that WinForms Form.AcceptButton and Form.CancelButton
            // accept.
            get { return _okButton; }
        }

        /// <summary>
        /// Gets cancel button control.
        /// </summary>
        public IButtonControl CancelButton
        {
            get { return _cancelButton; }
        }

        /// <summary>
        /// Performs binding of view-model properties to view.
        /// </summary>
        protected override void BindViewModel()
        {
            // The keys come from property expressions, so renaming a property keeps them in step.
            // For example, "OldPassword" maps to "Old password".
            ChangePasswordDialogViewModel.FieldNames = new Dictionary<string, string>
                                           {
                                               {ReflectionHelpers.GetPropertyName((ChangePasswordDialogViewModel x) => x.OldPassword), _oldPassword.Caption},
                                               {ReflectionHelpers.GetPropertyName((ChangePasswordDialogViewModel x) => x.NewPassword1), _newPassword1.Caption},
                                               {ReflectionHelpers.GetPropertyName((ChangePasswordDialogViewModel x) => x.NewPassword2), _newPassword2.Caption},
                           };

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel});
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            // OnPropertyChanged pushes every edit to the view model as the user types, not only
            // when focus leaves the box.
            ControlBindings.AddBinding(_oldPassword.TextEdit, x => x.EditValue, ChangePasswordDialogViewModel, x => x.OldPassword, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_newPassword1.TextEdit, x => x.EditValue, ChangePasswordDialogViewModel, x => x.NewPassword1, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_newPassword2.TextEdit, x => x.EditValue, ChangePasswordDialogViewModel, x => x.NewPassword2, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddCommandBinding(_okButton, ChangePasswordDialogViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ChangePasswordDialogViewModel.CancelCommand);
        }

        /// <summary>
        /// Removes the bindings of view-model properties from view.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // All of BindViewModel's registrations and bindings were added to ControlBindings,
            // which this clears.
            ControlBindings.Clear();
        }
    }
}
