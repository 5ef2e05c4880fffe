using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Login;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The login dialog's view model, as Utils.GetLoginData drives it.</summary>
    public class LoginTests
    {
        [Fact]
        public void OkWithEmptyHostLogsInToLocalhost()
        {
            // An empty host becomes "localhost" once OK is pressed.
            var vm = new LoginViewModel(string.Empty, "admin", string.Empty) { Password = "admin" };
            vm.OkCommand.Execute(null);
            var result = (LoginViewDialogResult)vm.Result;
            Assert.True(vm.IsClosed);
            Assert.True(result.IsSuccess);
            Assert.Equal("localhost", result.Host);
            Assert.Equal("admin", result.Username);
            Assert.Equal("admin", result.Password);
        }

        /// <summary>
        /// A port suffix is accepted; a host with a space and "!" is refused; a user name of only
        /// spaces is refused.
        /// </summary>
        [Theory]
        [InlineData("localhost:60554", "admin", true)]
        [InlineData("bad host!", "admin", false)]
        [InlineData("localhost", "   ", false)]
        public void OkIsRefusedAndTheDialogStaysWhileAFieldIsInvalid(string host, string user, bool accepted)
        {
            var vm = new LoginViewModel(host, user, string.Empty);
            vm.OkCommand.Execute(null);
            Assert.Equal(accepted, vm.IsClosed);
            // A refused OK leaves the dialog open and its result unsuccessful.
            Assert.Equal(accepted, vm.Result.IsSuccess);
        }

        [Fact]
        public void CancelClosesWithoutCredentials()
        {
            var vm = new LoginViewModel("localhost", "admin", string.Empty);
            vm.CancelCommand.Execute(null);
            var result = (LoginViewDialogResult)vm.Result;
            Assert.False(result.IsSuccess);
            // Cancel carries no host, so a caller cannot log in from it.
            Assert.Null(result.Host);
        }
    
        /// <summary>The login dialog as Utils.GetLoginData shows it: LoginView in a ViewDialog, confirmed with Enter.</summary>
        [Fact]
        public void LoginDialogReturnsWhatWasTyped()
        {
            var vm = new LoginViewModel("localhost", "admin", string.Empty);
            var view = new LoginView { ViewModel = vm };
            // After 15 seconds the watchdog cancels, so a dialog that never closes cannot hang the
            // run.
            var watchdog = new Timer { Interval = 15000 };
            watchdog.Tick += (s, e) => { watchdog.Stop(); vm.CancelCommand.Execute(null); };
            using (var dialog = DialogUtils.CreateDialog(view))
            {
                dialog.Shown += (s, e) =>
                {
                    watchdog.Start();
                    // The view cleared the password and focused it; what the user types reaches the view model.
                    vm.Password = "admin";
                    // The accept button is what Enter presses.
                    dialog.AcceptButton.PerformClick();
                };
                DialogUtils.ShowDialog(dialog);
            }
            // Disposed after ShowDialog returns, so no tick can fire later.
            watchdog.Dispose();
            var result = (LoginViewDialogResult)vm.Result;
            Assert.True(result.IsSuccess);
            Assert.Equal("localhost", result.Host);
            Assert.Equal("admin", result.Username);
            Assert.Equal("admin", result.Password);
        }
    }
}
