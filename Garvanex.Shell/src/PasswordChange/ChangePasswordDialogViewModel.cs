/*
 * Dialog view model for changing the current user's password through the central server client.
 * The constructor reads the password policy and registers two validation rules: the confirmation
 * must equal the first new password, with null treated as empty, and the first new password must
 * satisfy the policy. OK reloads the policy, validates, then asks the server to change the
 * password. A server exception shows a warning and leaves the dialog open, while success closes it
 * with true. Cancel closes it with false.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using System.Drawing;

namespace Garvanex.Shell.Views.PasswordChange
{
    public class ChangePasswordDialogViewModel : DialogViewModel
    {
        private readonly CentralServer.CentralServerClient _client;
        /// <summary>
        /// Not readonly because ExecuteOkCommand replaces it before each validation, so the policy
        /// rule checks against the server's current settings.
        /// </summary>
        private Quanelin.UserPasswordPolicies _policy;

        private string _oldPassword;
        private string _newPassword1;
        private string _newPassword2;

        /// <summary>
        ///  Конструктор объекта
        /// </summary>
        public ChangePasswordDialogViewModel(CentralServer.CentralServerClient client)
        {
            Caption = Resources.ChangePasswordDialogViewModel_Caption;
            _client = client;
            _policy = _client.GetUserPasswordPolicies();

            // правила валидации
            AddValidationRule(
                () => NewPassword2,
                () => this,
                x => object.Equals(x.NewPassword1 ?? string.Empty, x.NewPassword2 ?? string.Empty),
                x => Resources.ChangePasswordDialogViewModel_Passwords_do_not_match);

            {
                // Shared by both lambdas below: the check lambda writes the policy's message
                // through the out parameter and the message lambda reads it back, so the text
                // shown is whatever the most recent check produced.
                string message = null;
                AddValidationRule(
                    () => NewPassword1,
                    () => this,
                    x => ValidateRules(_policy, _newPassword1 ?? "", out message),
                    x => message);
            }

            // CanExecuteOkCommand returns true, so OK is never disabled; invalid input is handled
            // inside ExecuteOkCommand instead.
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            RegisterCommand(OkCommand);

            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            RegisterCommand(CancelCommand);
        }

        #region команды

        /// <summary>
        /// Команда ОК
        /// </summary>
        public ICommand OkCommand { get; private set; }

        /// <summary>
        /// Команда Отмена
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        #endregion команды

        /// <summary>
        /// Признак возможности сменить пароль
        /// </summary>
        public bool CanChangePassword
        {
            // Queries the server on every read instead of using the cached _policy, so the answer
            // reflects the current policy.
            get
            {
                //Узнаем, запрещено ли пользователю изменение пароля
                Quanelin.UserPasswordPolicies policy = _client.GetUserPasswordPolicies();
                return !policy.UserCannotChangePassword;                
            }
        }

        #region обработчики команд

        protected virtual void ExecuteOkCommand()
        {
            // Refreshed before Validate because the policy rule's lambda reads the _policy field
            // at the moment it runs.
            _policy = _client.GetUserPasswordPolicies();

            // On failure the server is never called and the dialog stays open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            try
            {
                // Only the old password and NewPassword1 are sent; NewPassword2 matters only
                // through the match rule.
                _client.ChangeUserPassword(_oldPassword, _newPassword1);
            }
            catch (System.Exception exc)
            {
                // The warning text is looked up from the exception's HResult rather than taken
                // from its message; the return keeps the dialog open so the user can retry.
                DialogUtils.ShowWarning(
                    Resources.ChangePasswordDialogViewModel_PasswordChangeFailed_Header,
                    CentralServer.CSException.GetErrorMessage(exc.HResult),
                    Resources.ChangePasswordDialogViewModel_PasswordChangeFailed_Caption);
                return;
            }

            // Reached only after the server call returned without throwing.
            Close(true);
        }

        /// <summary>
        /// Проверка валидности пароля
        /// </summary>
        private bool ValidateRules(Quanelin.UserPasswordPolicies policy, string pass, out string message)
        {
            // The policy both decides validity and supplies the message that the NewPassword1 rule
            // displays.
            return policy.ValidatePassword(pass, out message);
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        public override System.Drawing.Bitmap IconBitmap
        {
            get
            {
                return Images.icon_16_key;
            }
        }

        #endregion обработчики команд

        #region свойства

        public string OldPassword
        {
            get
            {
                return _oldPassword;
            }
            set
            {
                SetProperty2(ref _oldPassword, value, "OldPassword");
            }
        }

        public string NewPassword1
        {
            get
            {
                return _newPassword1;
            }
            set
            {
                SetProperty2(ref _newPassword1, value, "NewPassword1");

            }
        }

        public string NewPassword2
        {
            get
            {
                return _newPassword2;
            }
            set
            {
                SetProperty2(ref _newPassword2, value, "NewPassword2");
            }
        }

        #endregion свойства
    }
}
