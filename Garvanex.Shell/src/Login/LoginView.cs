/*
 * A dialog control where the user enters host, user name and password. It binds three text boxes
 * to a LoginViewModel and the OK and Cancel buttons to that model's commands. ViewModel must be
 * assigned before the control loads, because OnLoad binds straight against it. The hosting dialog
 * reaches the view model and the accept and cancel buttons through the explicit IDialogView
 * members.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Login
{
    public sealed partial class LoginView : DialogControlBase, IDialogView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public LoginView()
        {
            InitializeComponent();

            // Masks the password box's input with the system password character.
            _pass.TextEdit.Properties.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// View model of this control
        /// </summary>
        public LoginViewModel ViewModel
        {
            get;
            set;
        }

        #region IView impl

        object IView.ViewModel
        {
            get { return ViewModel; }
            set { }
        }

        #endregion

        #region IDialogView impl

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return _okButton; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return _cancelButton; }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // Returns before base.OnLoad, so neither form centering nor binding runs inside the
            // designer.
            if (DesignMode)
                return;

            base.OnLoad(e);

            ParentForm.StartPosition = FormStartPosition.CenterScreen;
            BindViewModel();
        }

        private void BindViewModel()
        {
            // Each text binding uses OnPropertyChanged, so the view model's setters, and through
            // them NotifyCommands, run as the user types rather than when the box loses focus.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            ControlBindings.AddBinding(_host.TextEdit, x => x.Text, ViewModel, x => x.Host, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_user.TextEdit, x => x.Text, ViewModel, x => x.Username, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_pass.TextEdit, x => x.Text, ViewModel, x => x.Password, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

            // After binding, the user box shows the view model's Username. When it is non-blank,
            // the password is cleared and focused; otherwise focus goes to the user box.
            if (!string.IsNullOrWhiteSpace(_user.TextEdit.Text))
            {
                _pass.TextEdit.Text = string.Empty;
                _pass.TextEdit.Select();
            }
            else
            {
                _user.TextEdit.Select();
            }
        }
    }
}
