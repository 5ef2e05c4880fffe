using CentralServer;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The refused log-ins ConsoleApplication.Login rests on: Connect, then Result and the server's message.</summary>
    [Collection("central server")]
    public class LoginConnectionTests
    {
        [Fact]
        public void WrongPasswordIsRefusedWithTheServerMessage()
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "wrong"))
            {
                Assert.False(connection.IsConnected);
                Assert.Equal(CSException.AccessDenied, connection.Result);
                // A refused log-in has no data manager, so callers must check IsConnected or
                // Result before using it.
                Assert.Null(connection.DataManager);
                Assert.Contains("password", CSException.GetErrorMessage(connection.Result));
            }
        }

        [Fact]
        public void HostOtherThanThisMachineFailsToConnect()
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("server.invalid", "admin", "admin"))
            {
                Assert.False(connection.IsConnected);
                Assert.Equal(CSException.HostNotFound, connection.Result);
            }
        }
    }
}
