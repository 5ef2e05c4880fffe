using System;
using System.Reflection;
using System.Windows.Forms;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Login;
using Garvanex.Views;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// ConsoleApplication's log-in as its Start loop runs it, twice in one process (a log-off and the next log-in): the
    /// login dialog is answered, and the connecting dialog must close by itself when the server has answered, however
    /// quickly that is.
    /// </summary>
    [Collection("central server")]
    public class RepeatedLoginTests
    {
        [Fact]
        public void EveryLoginInAProcessEndsWhenTheServerAnswers()
        {
            var login = typeof(ConsoleApplication).GetMethod("Login", BindingFlags.Instance | BindingFlags.NonPublic);
            var hung = 0;
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                var loginView = QuickSetupJobTests.Find<LoginView>(e.Form);
                if (loginView != null)
                {
                    e.Form.Shown += (x, y) =>
                    {
                        loginView.ViewModel.Password = "admin";
                        loginView.ViewModel.OkCommand.Execute(null);
                    };
                    return;
                }
                var progress = QuickSetupJobTests.Find<MarqueeProgressView>(e.Form);
                if (progress == null) return;
                // Cancel stands in for the user who gives up waiting.
                var watchdog = new Timer { Interval = 10000 };
                watchdog.Tick += (x, y) =>
                {
                    watchdog.Stop();
                    hung++;
                    ((MarqueeProgressViewModel)progress.ViewModel).CancelCommand.Execute(null);
                };
                e.Form.Shown += (x, y) => watchdog.Start();
                e.Form.FormClosed += (x, y) => watchdog.Dispose();
            };
            DialogUtils.DialogShowing += handler;
            try
            {
                using (new StandInServer())
                {
                    var application = new ConsoleApplication();
                    for (var i = 0; i < 3; i++)
                    {
                        using (var connection = GarvanexConnection.CreateConnection("localhost", "admin", "", false))
                        {
                            Assert.True((bool)login.Invoke(application, new object[] { connection }));
                            Assert.True(connection.IsConnected);
                        }
                    }
                }
            }
            finally
            {
                DialogUtils.DialogShowing -= handler;
            }
            Assert.Equal(0, hung);
        }
    }
}
