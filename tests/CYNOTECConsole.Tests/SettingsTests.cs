/*
 * Checks the user settings two ways: by starting the console executable under mono with a
 * throwaway home folder and reading the user.config it writes, and by running the Settings command
 * inside the test process against a StandInServer. The second test swaps global state, namely the
 * synchronization context, Globals.ConsoleApplication, the ShowIds setting and the session, and
 * restores all of it in a finally block so later tests of the collection start from the same
 * state. ShownRows reaches the main window's grid through private fields, so it depends on their
 * names.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.MainView.Settings;
using Garvanex.Views;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The user settings: the first start stores the defaults the login offers next time, and the tools menu's Settings
    /// OK saves them and rebuilds the table views, the open one with its rows.
    /// </summary>
    [Collection("central server")]
    public class SettingsTests
    {
        /// <summary>The rows the grid of the table view shown in the main window holds.</summary>
        private static int ShownRows(MainView mainView)
        {
            // The views control is a private field of MainView, and the grid is a private field
            // declared on the active view's base type; another name or inheritance depth makes
            // GetField return null.
            var views = (NavigatableViewsControl)typeof(MainView).GetField("_navigatableViewsControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mainView);
            var view = (Control)views.ViewCollection.ActiveView;
            var field = view.GetType().BaseType.GetField("_gridView", BindingFlags.Instance | BindingFlags.NonPublic);
            var grid = (DevExpress.XtraGrid.Views.Grid.GridView)field.GetValue(view);
            // A hidden view counts as zero rows, so a wait on ShownRows only ends once the view is
            // shown with data.
            return view.Visible ? grid.DataRowCount : 0;
        }

        [Fact]
        public void TheFirstStartStoresTheDefaultServerAndUser()
        {
            var home = Path.Combine(Path.GetTempPath(), "cynotec-console-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYNOTECConsole.exe") + "\"") { UseShellExecute = false };
            // HOME and the XDG folders point into the fresh folder so the child process writes its
            // user.config there and finds none from other runs; CENTRALSERVER_DATA gives it its
            // own server data.
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, ".local", "share");
            info.EnvironmentVariables["CENTRALSERVER_DATA"] = Path.Combine(home, "server");
            string config = null;
            try
            {
                // The console stores its settings before it asks for the login; the test ends it at the login.
                using (var process = Process.Start(info))
                {
                    try
                    {
                        // Polls every user.config below home until one contains LoginUser, keeping
                        // that file's text in config for the assertions.
                        Assert.True(MainWindowTests.PumpUntil(() => (config = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories)
                            .Select(File.ReadAllText).FirstOrDefault(x => x.Contains("LoginUser"))) != null));
                    }
                    finally
                    {
                        // The process is killed whether or not the file appeared, as it would
                        // otherwise stay at the login.
                        process.Kill();
                    }
                }
                // The \s* lets the value sit on its own line after the setting element.
                Assert.Matches("<setting name=\"LoginServer\" serializeAs=\"String\">\\s*<value>localhost</value>", config);
                Assert.Matches("<setting name=\"LoginUser\" serializeAs=\"String\">\\s*<value>admin</value>", config);
            }
            finally
            {
                Directory.Delete(home, true);
            }
        }

        [Fact]
        public void OkInTheSettingsKeepsTheRowsOfTheOpenTable()
        {
            var previous = SynchronizationContext.Current;
            // A WindowsFormsSynchronizationContext lets work posted by the console run on this
            // thread while the test pumps messages; the previous context is put back at the end.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Globals.ConsoleApplication = new ConsoleApplication { DialogSettings = new DialogSettings(), UpdateNotificationSettings = new UpdateNotificationSettings() };
            // Settings.Default is read by reflection from the console's assembly; its indexer gets
            // and sets a value by name.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(BootStrapper).Assembly
                .GetType("Garvanex.Shell.Properties.Settings").GetProperty("Default").GetValue(null);
            // The original ShowIds is kept so the dialog can flip it and the finally block can
            // restore it.
            var showIds = (bool)settings["ShowIds"];
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    // OK is queued with BeginInvoke from Shown, so ShowIds is flipped and OK runs
                    // only after the dialog is fully up.
                    e.Form.Shown += (x, y) => e.Form.BeginInvoke((Action)(() =>
                    {
                        var dialog = (SettingsDialogViewModel)e.Form.Controls.OfType<SettingsView>().Single().ViewModel;
                        dialog.MultiPageViewModel.Pages.OfType<GeneralSettignsPageViewModel>().Single().ShowIds = !showIds;
                        dialog.OkCommand.Execute(null);
                    }));
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    using (var form = new MainFormView())
                    {
                        var mainView = form.Controls.OfType<MainView>().Single();
                        form.Show();
                        mainView.MainViewModel.ActiveViewType = ViewType.Servers;
                        // The servers table must show rows before Settings runs, so the later wait
                        // shows that the rebuilt view loaded them again.
                        Assert.True(MainWindowTests.PumpUntil(() => ShownRows(mainView) > 0));

                        mainView.MainViewModel.SettingsCommand.Execute(null);

                        // The assertion right after Execute relies on the dialog having been
                        // answered and closed by then.
                        Assert.Equal(!showIds, settings["ShowIds"]);
                        Assert.True(MainWindowTests.PumpUntil(() => ShownRows(mainView) > 0));
                        MainWindowTests.Settle(mainView.MainViewModel);
                    }
                }
                finally
                {
                    DialogUtils.DialogShowing -= handler;
                    // ShowIds is restored before the session is reset, so the flipped value does
                    // not carry into later tests.
                    settings["ShowIds"] = showIds;
                    Globals.ConsoleApplication = null;
                    Globals.Reset();
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }
    }
}
