using System;
using System.Diagnostics;
using System.IO;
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
    /// ConsoleApplication's log-in as its Start loop runs it, several times in one process (a log-off and the next
    /// log-in): the login dialog is answered, and the connecting dialog must close by itself when the server has
    /// answered, even before the dialog showed.
    /// </summary>
    [Collection("central server")]
    public class RepeatedLoginTests
    {
        [Fact]
        public void EveryLoginInAProcessEndsWhenTheServerAnswers()
        {
            var login = typeof(ConsoleApplication).GetMethod("Login", BindingFlags.Instance | BindingFlags.NonPublic);
            var hung = 0;
            GarvanexConnection connection = null;
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                var loginView = QuickSetupJobTests.Find<LoginView>(e.Form);
                if (loginView != null)
                {
                    e.Form.Shown += (x, y) =>
                    {
                        loginView.ViewModel.Password = "admin";
                        // After a hang the user gives up.
                        (hung == 0 ? loginView.ViewModel.OkCommand : loginView.ViewModel.CancelCommand).Execute(null);
                    };
                    return;
                }
                var progress = QuickSetupJobTests.Find<MarqueeProgressView>(e.Form);
                if (progress == null) return;
                // The server answers before the dialog shows (as the in-process server does after the first login).
                System.Threading.SpinWait.SpinUntil(() => !connection.IsConnecting, 10000);
                System.Threading.Thread.Sleep(200);
                // Cancel stands in for the user who gives up waiting.
                var watchdog = new Timer { Interval = 5000 };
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
                    for (var i = 0; i < 2; i++)
                    {
                        using (connection = GarvanexConnection.CreateConnection("localhost", "admin", "", false))
                        {
                            Assert.True((bool)login.Invoke(application, new object[] { connection }), "login " + i + " hung");
                            Assert.True(connection.IsConnected);
                        }
                    }
                }
            }
            finally
            {
                DialogUtils.DialogShowing -= handler;
            }
        }

        /// <summary>
        /// The newer console the server offers at the log-in: Yes opens the package's address over https. Mono opens
        /// an address it finds as a program under PATH, so a program at each scheme's address tells which one opened.
        /// </summary>
        [Fact]
        public void AcceptedClientUpgradeOpensThePackageOverHttps()
        {
            var login = typeof(ConsoleApplication).GetMethod("Login", BindingFlags.Instance | BindingFlags.NonPublic);
            var folder = Path.Combine(Path.GetTempPath(), "cynotec-opener-" + Guid.NewGuid().ToString("N"));
            var opened = Path.Combine(folder, "opened");
            foreach (var scheme in new[] { "http", "https" })
            {
                var program = Path.Combine(folder, scheme + ":", "localhost", "client", "setup.exe");
                Directory.CreateDirectory(Path.GetDirectoryName(program));
                File.WriteAllText(program, "#!/bin/sh\necho " + scheme + " > '" + opened + "'\n");
                Process.Start(new ProcessStartInfo("chmod", "+x '" + program + "'") { UseShellExecute = false }).WaitForExit();
            }
            var path = Environment.GetEnvironmentVariable("PATH");
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                var loginView = QuickSetupJobTests.Find<LoginView>(e.Form);
                if (loginView != null)
                    e.Form.Shown += (x, y) =>
                    {
                        loginView.ViewModel.Password = "admin";
                        loginView.ViewModel.OkCommand.Execute(null);
                    };
                else if (e.Form is MessageDialog)
                {
                    e.Form.DialogResult = DialogResult.Yes;
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += handler;
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                using (var server = new StandInServer())
                {
                    var state = Path.Combine(server.Host.DataFolder, "state.json");
                    var json = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(state));
                    json["Settings"]["ClientPackageVersion"] = "9.9.0";
                    json["Settings"]["ClientPackageUrl"] = "/client/setup.exe";
                    File.WriteAllText(state, json.ToString());
                    using (var connection = GarvanexConnection.CreateConnection("localhost", "admin", "", false))
                        Assert.False((bool)login.Invoke(new ConsoleApplication(), new object[] { connection }));
                }
                System.Threading.SpinWait.SpinUntil(() => File.Exists(opened) && new FileInfo(opened).Length > 0, 10000);
                Assert.Equal("https", File.ReadAllText(opened).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                DialogUtils.DialogShowing -= handler;
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The answer comes before the first-commit DoEvents that precedes ShowDialog: the dialog closes once it shows.</summary>
        [Fact]
        public void AWaitDialogClosedBeforeItShowsClosesAsSoonAsItShows()
        {
            var viewModel = new MarqueeProgressViewModel();
            var hung = false;
            using (var dialog = DialogUtils.CreateDialog(new MarqueeProgressView { ViewModel = viewModel }))
            using (var watchdog = new Timer { Interval = 5000 })
            {
                watchdog.Tick += (s, e) =>
                {
                    watchdog.Stop();
                    hung = true;
                    viewModel.CancelCommand.Execute(null);
                };
                dialog.Shown += (s, e) => watchdog.Start();
                // As ConsoleApplication's StateChanged handler and the DoEvents after Connect do.
                if (dialog.IsHandleCreated) dialog.BeginInvoke((System.Action)dialog.Close);
                Application.DoEvents();
                DialogUtils.ShowDialog(dialog);
            }
            Assert.False(hung);
        }
    }
}
