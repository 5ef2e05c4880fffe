/*
 * Holds the login dialog's host, user name and password, validates them, and fills a
 * LoginViewDialogResult when OK runs. The constructor adds two validation rules, creates and
 * registers the OK and Cancel commands, and seeds the fields. Each property setter calls
 * NotifyCommands only when SetProperty reports a changed value. OK closes with true only after
 * validation passes; Cancel closes with false and leaves the result's fields unset.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Login
{
    public class LoginViewModel : DialogViewModel
    {

        private string _host;
        private string _password;
        private string _username;

        public LoginViewModel(string host, string username, string password)
        {
            Caption = Resources.LoginViewModel_Caption;

            // An empty host passes, because GetHost later substitutes "localhost". Any other host
            // must satisfy either ValidationHelpers check.
            AddValidationRule(() => Host, () => this,
                              x => string.IsNullOrEmpty(x.Host) || ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidHostPort(x.Host),
                              x => Resources.LoginViewModel_HostField_Error);
            // The user name needs at least one non-whitespace character. Password has no rule, so
            // an empty password is accepted.
            AddValidationRule(() => Username, () => this,
                              x => !string.IsNullOrWhiteSpace(x.Username),
                              x => Resources.LoginViewModel_UserNameField_Error);

            var oc = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);

            OkCommand = oc;
            RegisterCommand(oc);

            var cc = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            CancelCommand = cc;
            RegisterCommand(cc);

            Result = new LoginViewDialogResult();

            // Assigns the fields directly rather than through the properties, so construction
            // raises no property change and calls no NotifyCommands.
            _host = host;
            _username = username;
            _password = password;
        }

        public LoginViewModel(): this(string.Empty, string.Empty, string.Empty)
        { }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public string Host { get { return _host; } set { if (SetProperty(ref _host, value, "Host")) this.NotifyCommands(); } }

        public string Username { get { return _username; } set { if (SetProperty(ref _username, value, "Username")) this.NotifyCommands(); } }

        public string Password { get { return _password; } set { if (SetProperty(ref _password, value, "Password")) this.NotifyCommands(); } }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected virtual bool CanExecuteOkCommand()
        {
            // Always true, so the OK button stays enabled and invalid input is caught inside
            // ExecuteOkCommand instead.
            return true;
        }

        protected virtual void ExecuteOkCommand()
        {
            // On failure, raises the validation error and returns without touching Result, leaving
            // the dialog open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            var result = (LoginViewDialogResult)Result;
            result.Host = GetHost();
            result.Password = Password;
            result.Username = Username;

            Close(true);
        }

        [Localizable(false)]
        private string GetHost()
        {
            // For example, Host "" yields "localhost" and Host "db01" is returned unchanged.
            if (!string.IsNullOrEmpty(Host))
            {
                return Host;
            }

            return "localhost";
        }
    }
}
