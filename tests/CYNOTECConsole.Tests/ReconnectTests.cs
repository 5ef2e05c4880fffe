using System;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The reconnect job: a dropped connection is retried, and ReconnectingViewModel closes with the outcome.</summary>
    [Collection("central server")]
    public class ReconnectTests
    {
        /// <summary>As ConsoleApplication shows it: ReconnectingView in a modal dialog that the restored connection closes.</summary>
        [Fact]
        public void ReconnectingDialogClosesWhenTheServerComesBack()
        {
            using (var server = new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                connection.AutoReconnect = true;
                connection.ReconnectInterval = TimeSpan.FromMilliseconds(300);
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                try
                {
                    var vm = new ReconnectingViewModel(connection);
                    var view = new ReconnectingView { ViewModel = vm };
                    // The server stops accepting before it drops connections, so the connection
                    // cannot come straight back before the dialog opens.
                    server.Host.IsRunning = false;
                    server.Host.DropConnections();
                    Assert.False(connection.IsConnected);
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // The tick stops the timer, so the server is restarted once. A forms timer
                    // only ticks while ShowDialog pumps messages.
                    timer.Tick += (s, e) => { timer.Stop(); server.Host.IsRunning = true; };
                    // Fires once, on a pool thread. If it is reached, the cancelled result fails
                    // the Result assertion instead of the test waiting forever.
                    var watchdog = new System.Threading.Timer(_ => vm.CancelCommand.Execute(null), null, 15000, Timeout.Infinite);
                    using (var dialog = DialogUtils.CreateDialog(view))
                    {
                        dialog.Shown += (s, e) => timer.Start();
                        DialogUtils.ShowDialog(dialog);
                    }
                    watchdog.Dispose();
                    Assert.True(vm.Result.IsSuccess);
                    Assert.True(connection.IsConnected);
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
                // Cancel comes before any retry can succeed, because the server stays stopped.
                vm.CancelCommand.Execute(null);
                Assert.False(vm.Result.IsSuccess);
                Assert.False(connection.IsConnected);
            }
        }
    }
}
