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
            var vm = new LoginViewModel(string.Empty, "admin", string.Empty) { Password = "admin" };
            vm.OkCommand.Execute(null);
            var result = (LoginViewDialogResult)vm.Result;
            Assert.True(vm.IsClosed);
            Assert.True(result.IsSuccess);
            Assert.Equal("localhost", result.Host);
            Assert.Equal("admin", result.Username);
            Assert.Equal("admin", result.Password);
        }

        [Theory]
        [InlineData("localhost:60554", "admin", true)]
        [InlineData("bad host!", "admin", false)]
        [InlineData("localhost", "   ", false)]
        public void OkIsRefusedAndTheDialogStaysWhileAFieldIsInvalid(string host, string user, bool accepted)
        {
            var vm = new LoginViewModel(host, user, string.Empty);
            vm.OkCommand.Execute(null);
            Assert.Equal(accepted, vm.IsClosed);
            Assert.Equal(accepted, vm.Result.IsSuccess);
        }

        [Fact]
        public void CancelClosesWithoutCredentials()
        {
            var vm = new LoginViewModel("localhost", "admin", string.Empty);
            vm.CancelCommand.Execute(null);
            var result = (LoginViewDialogResult)vm.Result;
            Assert.False(result.IsSuccess);
            Assert.Null(result.Host);
        }
    }
}
