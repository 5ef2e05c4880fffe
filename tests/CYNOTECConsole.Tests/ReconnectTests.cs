using System;
using System.Threading;
using Garvanex.Shell.Views.Common;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The reconnect job: a dropped connection is retried, and ReconnectingViewModel closes with the outcome.</summary>
    [Collection("central server")]
    public class ReconnectTests
    {
        [Fact]
        public void DroppedConnectionReconnectsAndClosesTheReconnectingDialogAccepted()
        {
            using (var server = new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            using (var closed = new ManualResetEventSlim())
            {
                connection.AutoReconnect = true;
                connection.ReconnectInterval = TimeSpan.FromMilliseconds(100);
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
                try
                {
                    var vm = new ReconnectingViewModel(connection);
                    vm.Closed += (s, e) => closed.Set();
                    server.Host.DropConnections();
                    Assert.False(connection.IsConnected);
                    Assert.True(closed.Wait(TimeSpan.FromSeconds(10)));
                    Assert.True(vm.Result.IsSuccess);
                    Assert.NotNull(connection.DataManager.ConfigurationManager);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }

        [Fact]
        public void CancellingTheReconnectingDialogGivesUp()
        {
            using (var server = new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                connection.AutoReconnect = true;
                server.Host.IsRunning = false;
                var vm = new ReconnectingViewModel(connection);
                server.Host.DropConnections();
                vm.CancelCommand.Execute(null);
                Assert.False(vm.Result.IsSuccess);
                Assert.False(connection.IsConnected);
            }
        }
    }
}
