using CentralServer;
using Garvanex.Shell.Views.PasswordChange;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The forced password change of the login (ConsoleApplication.Login → ChangePassword): the seed
    /// user "operator" must change the password before logging in.
    /// </summary>
    public class PasswordChangeTests
    {
        const int ChangePasswordRequiredResult = -2130313169;

        [Fact]
        public void ForcedPasswordChangeLetsTheUserLogInWithTheNewPassword()
        {
            using (new StandInServer())
            {
                using (var connection = StandInServer.Connect("localhost", "operator", "Operator1"))
                {
                    Assert.Equal(ChangePasswordRequiredResult, connection.Result);
                    Assert.Null(connection.DataManager);

                    var vm = new ChangePasswordDialogViewModel(connection.Modules.Client);
                    Assert.True(vm.CanChangePassword);
                    vm.OldPassword = "Operator1";
                    vm.NewPassword1 = "Changed42";
                    vm.NewPassword2 = "Changed42";
                    vm.OkCommand.Execute(null);
                    Assert.True(vm.IsClosed);
                    Assert.True(vm.Result.IsSuccess);
                }

                using (var old = StandInServer.Connect("localhost", "operator", "Operator1"))
                    Assert.Equal(CSException.AccessDenied, old.Result);
                using (var renewed = StandInServer.Connect("localhost", "operator", "Changed42"))
                {
                    Assert.Equal(0, renewed.Result);
                    Assert.NotNull(renewed.DataManager);
                }
            }
        }

        [Theory]
        [InlineData("abc1", "abc1")]        // shorter than the policy's 6 characters
        [InlineData("nodigits", "nodigits")] // no digit
        [InlineData("Changed42", "Changed43")] // the two entries differ
        public void APasswordTheRulesRefuseKeepsTheDialogAndTheOldPassword(string first, string second)
        {
            using (new StandInServer())
            {
                using (var connection = StandInServer.Connect("localhost", "operator", "Operator1"))
                {
                    var vm = new ChangePasswordDialogViewModel(connection.Modules.Client);
                    vm.OldPassword = "Operator1";
                    vm.NewPassword1 = first;
                    vm.NewPassword2 = second;
                    vm.OkCommand.Execute(null);
                    Assert.False(vm.IsClosed);
                }

                using (var again = StandInServer.Connect("localhost", "operator", "Operator1"))
                    Assert.Equal(ChangePasswordRequiredResult, again.Result);
            }
        }
    }
}
