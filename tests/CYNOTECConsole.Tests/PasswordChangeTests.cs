/*
 * Logs in as an account whose connect result is the change-required code and drives the change
 * dialog's view model through a mismatched pair, then a matching short password, then a valid
 * pair. The dialog must stay open for the first two and close with success for the third, and a
 * fresh connect with the new password must then succeed.
 */
using Garvanex.Shell.Views.PasswordChange;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The forced password change ConsoleApplication.Login runs when the server answers -2130313169: the change
    /// dialog's view model on the connection's client, then a new log-in with the new password.
    /// </summary>
    [Collection("central server")]
    public class PasswordChangeTests
    {
        private const int ChangePasswordRequiredResult = -2130313169;

        [Fact]
        public void ForcedChangeRefusesMismatchAndPolicyViolationThenLogsInWithTheNewPassword()
        {
            using (new StandInServer())
            {
                using (var connection = StandInServer.Connect("localhost", "operator", "Operator1"))
                {
                    Assert.Equal(ChangePasswordRequiredResult, connection.Result);
                    // The view model works through the first connection's client, so that
                    // connection stays open until the change is done.
                    var vm = new ChangePasswordDialogViewModel(connection.Modules.Client);
                    Assert.True(vm.CanChangePassword);
                    vm.OldPassword = "Operator1";

                    vm.NewPassword1 = "Newpass42";
                    vm.NewPassword2 = "Newpass43";
                    vm.OkCommand.Execute(null);
                    Assert.False(vm.IsClosed);

                    vm.NewPassword1 = vm.NewPassword2 = "short";
                    vm.OkCommand.Execute(null);
                    Assert.False(vm.IsClosed);

                    vm.NewPassword1 = vm.NewPassword2 = "Newpass42";
                    vm.OkCommand.Execute(null);
                    Assert.True(vm.IsClosed);
                    Assert.True(vm.Result.IsSuccess);
                }

                using (var connection = StandInServer.Connect("localhost", "operator", "Newpass42"))
                {
                    Assert.Equal(0, connection.Result);
                    Assert.True(connection.IsConnected);
                }
            }
        }
    }
}
