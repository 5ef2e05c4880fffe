using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Xunit;
using Action = System.Action;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The console's dialogs, opened as the program opens them and shown at their designed size (under Xvfb): every
    /// visible input lies inside its dialog with a usable size (LayoutCheck), and the dialog closes again.
    /// </summary>
    [Collection("central server")]
    public class DialogLayoutTests
    {
        /// <summary>Runs open; each dialog it shows is checked once shown, then closed by <paramref name="close"/> (Cancel when null).</summary>
        internal static List<string> ShowAndCheck(Action open, Action<Form, List<string>> close = null)
        {
            var faults = new List<string>();
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                var form = e.Form;
                form.Shown += (x, y) => form.BeginInvoke((Action)(() =>
                {
                    faults.Add("shown " + form.Text);
                    faults.AddRange(LayoutCheck.Faults(form));
                    if (close == null)
                    {
                        form.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    try
                    {
                        close(form, faults);
                    }
                    catch (Exception ex)
                    {
                        faults.Add("closing failed: " + ex);
                    }
                    // A dialog its own button did not close is closed after a while (and reported).
                    var timer = new Timer { Interval = 3000 };
                    timer.Tick += (t, a) =>
                    {
                        timer.Dispose();
                        if (form.IsDisposed || !form.Visible) return;
                        faults.Add("still open " + form.Text);
                        form.DialogResult = DialogResult.Cancel;
                    };
                    timer.Start();
                }));
            };
            DialogUtils.DialogShowing += handler;
            try
            {
                open();
            }
            finally
            {
                DialogUtils.DialogShowing -= handler;
            }
            return faults;
        }

        /// <summary>Runs test in a session of a fresh stand-in; licence (set on the stand-in first) opens licence-gated jobs.</summary>
        internal static void WithSession(Action test, CentralServer.LicenseTypes? licence = null)
        {
            using (new ConsoleUi())
            using (var server = new StandInServer())
            {
                if (licence != null) server.Host.SetLicense(new CentralServer.License { Type = licence.Value });
                using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
                {
                    Globals.StartSession(connection);
                    try
                    {
                        test();
                    }
                    finally
                    {
                        Globals.Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Device search: the search settings dialog, then (its OK starts the scan) the search dialog with each of its
        /// pages; Cancel closes it.
        /// </summary>
        [Fact]
        public void DeviceSearch()
        {
            WithSession(() =>
            {
                var faults = ShowAndCheck(() => Utils.PerformDeviceAutodiscovery(), (dialog, found) =>
                {
                    if (dialog.Controls[0] is Garvanex.Views.ViewWrapper)
                    {
                        ((IButtonControl)All(dialog).Last(x => x.Name == "_okButton")).PerformClick();
                        return;
                    }
                    CheckPages(dialog, found);
                    ClickCancel(dialog, found);
                });
                Assert.True(faults.SequenceEqual(new[] { "shown ", "shown Caption", "page DeviceParameters", "page ChannelSettings" }), string.Join("\n", faults));
            });
        }

        [Fact]
        public void ServerSearch()
        {
            WithSession(() =>
            {
                var faults = ShowAndCheck(() => Utils.PerformServerSearch(), ClickCancel);
                Assert.True(faults.Count == 1, string.Join("\n", faults));
            });
        }

        /// <summary>Adding several IP devices: the dialog with each of its pages.</summary>
        [Fact]
        public void MultipleDevices()
        {
            WithSession(() =>
            {
                var faults = ShowAndCheck(() => Utils.CreateMultipleIpDevices(), (dialog, found) =>
                {
                    CheckPages(dialog, found);
                    ClickCancel(dialog, found);
                });
                Assert.True(faults.SequenceEqual(new[] { "shown Caption", "page AddDevices", "page DeviceParameters", "page ChannelSettings" }), string.Join("\n", faults));
            });
        }

        /// <summary>The small-business quick setup runs its steps; each opens its dialogs (users, events and alarms, ...).</summary>
        [Fact]
        public void QuickSetupSteps()
        {
            WithSession(() =>
            {
                var faults = ShowAndCheck(() =>
                {
                    var viewModel = new Garvanex.Shell.Views.Wizards.InitialSetup.SmallBusinessWizardViewModel();
                    var view = new Garvanex.Shell.Views.Wizards.InitialSetup.WizardView { ViewModel = viewModel };
                    view.HandleCreated += (s, e) => view.BeginInvoke((Action)(() =>
                    {
                        foreach (var step in viewModel.Steps.ToList()) step.Run();
                    }));
                    DialogUtils.ShowDialogView(view);
                });
                Assert.True(faults.All(x => x.StartsWith("shown ")), string.Join("\n", faults));
                Assert.True(faults.Count > 3, string.Join("\n", faults));
            });
        }

        /// <summary>Shows each page of a multi-page wizard (the view model's ActiveViewType) and checks it.</summary>
        private static void CheckPages(Form dialog, List<string> found)
        {
            var viewModel = ((IView)dialog.Controls[0]).ViewModel;
            var pages = (System.Collections.IDictionary)viewModel.GetType().GetProperty("ViewModelMap").GetValue(viewModel);
            foreach (var page in pages.Keys.Cast<object>().OrderBy(x => x).ToList())
            {
                viewModel.GetType().GetProperty("ActiveViewType").SetValue(viewModel, page);
                Application.DoEvents();
                found.Add("page " + page);
                found.AddRange(LayoutCheck.Faults(dialog));
            }
        }

        /// <summary>
        /// The main window at its designed 1200 px: the top bar's buttons (back, forward, tools) lie inside it; a view
        /// the licence restricts shows the banner with its Manage license button in the window.
        /// </summary>
        [Fact]
        public void MainWindow()
        {
            WithMainView(mainView =>
            {
                var form = mainView.FindForm();
                Application.DoEvents();
                var faults = LayoutCheck.Faults(form);
                Assert.True(faults.Count == 0, string.Join("\n", faults));

                mainView.MainViewModel.ActiveViewType = Garvanex.Shell.Views.ViewType.Maps;
                Application.DoEvents();
                var manage = All(form).Single(x => x.Name == "_manageLicense" && x.Visible);
                Assert.NotEmpty(manage.Text);
                Assert.True(form.RectangleToScreen(form.ClientRectangle).Contains(manage.RectangleToScreen(manage.ClientRectangle)));
            });
        }

        /// <summary>A journal entry opened with the table view's View button shows its fields and OK closes it.</summary>
        [Fact]
        public void AuditEntry()
        {
            WithSession(() => WithUserJournal(view =>
            {
                var rows = -1;
                var faults = ShowAndCheck(() => Click(view, Garvanex.Shell.Properties.Resources.AuditJournalTableViewModel_Action_View), (dialog, found) =>
                {
                    rows = ((DevExpress.XtraGrid.Views.Grid.GridView)All(dialog).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView).RowCount;
                    ((IButtonControl)All(dialog).First(x => x.Name == "_ok")).PerformClick();
                });
                Assert.True(faults.Count == 1, string.Join("\n", faults));
                Assert.True(rows > 0);
            }));
        }

        /// <summary>The users' audit journal (logins) in a window, loaded, with its newest entry selected.</summary>
        internal static void WithUserJournal(Action<Control> test)
        {
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                var view = new Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers.AuditJournalUsersTableView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                var viewModel = (Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers.AuditJournalUsersTableViewModel)view.ViewModel;
                viewModel.Context = new Garvanex.Shell.Views.TableViews.TableViewContext(new List<string>());
                viewModel.Activate();
                var clock = System.Diagnostics.Stopwatch.StartNew();
                while (viewModel.Items.Count == 0 && clock.Elapsed < TimeSpan.FromSeconds(20))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                viewModel.Current = viewModel.Items.First();
                Application.DoEvents();
                test(view);
                MainWindowTests.PumpUntil(() => !viewModel.IsUpdating);
            }
        }

        /// <summary>Clicks the visible button with the given caption.</summary>
        internal static void Click(Control parent, string caption)
        {
            ((IButtonControl)All(parent).First(x => x.Visible && x.Text == caption)).PerformClick();
        }

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var inner in All(child)) yield return inner;
            }
        }

        /// <summary>The settings dialog (its Cancel reloads the settings the program's start loaded).</summary>
        [Fact]
        public void Settings()
        {
            WithMainView(mainView =>
            {
                Globals.ConsoleApplication = new ConsoleApplication { DialogSettings = new DialogSettings(), UpdateNotificationSettings = new UpdateNotificationSettings() };
                try
                {
                    var faults = ShowAndCheck(() => mainView.MainViewModel.SettingsCommand.Execute(null), ClickCancel);
                    Assert.True(faults.Count == 1, string.Join("\n", faults));
                }
                finally
                {
                    Globals.ConsoleApplication = null;
                }
            });
        }

        /// <summary>The main window's menu commands open their dialogs; each closes with its own Cancel button.</summary>
        [Fact]
        public void AutomatedBackup()
        {
            WithMainView(mainView =>
            {
                var faults = ShowAndCheck(() => mainView.MainViewModel.AutomatedBackupConfigurationCommand.Execute(null), ClickCancel);
                Assert.True(faults.Count == 1, string.Join("\n", faults));
            });
        }

        /// <summary>Behind the licence check (SmartCYNOTEC): the upgrade dialog with both its pages.</summary>
        [Fact]
        public void SystemUpgrade()
        {
            WithMainView(mainView =>
            {
                Assert.True(mainView.MainViewModel.SystemUpgradeCommand.CanExecute(null));
                var faults = ShowAndCheck(() => mainView.MainViewModel.SystemUpgradeCommand.Execute(null), (dialog, found) =>
                {
                    var upgrade = dialog.Controls[0] as Garvanex.Shell.Views.MainView.SystemUpgrade.SystemUpgradeView;
                    if (upgrade != null)
                    {
                        // The file locations page.
                        ((Garvanex.Shell.Views.MultiPageDialogViewModel)((IDialogView)upgrade).DialogViewModel).MultiPageViewModel.ActiveItemIndex = 1;
                        Application.DoEvents();
                        found.AddRange(LayoutCheck.Faults(dialog));
                    }
                    ClickCancel(dialog, found);
                });
                Assert.True(faults.Count == 1, string.Join("\n", faults));
            }, CentralServer.LicenseTypes.SmartCYNOTEC);
        }

        /// <summary>Clicks the dialog's own Cancel (the last one: a page may have its own).</summary>
        private static void ClickCancel(Form dialog, List<string> faults)
        {
            ((IButtonControl)All(dialog).Last(x => x.Name == "_cancelButton")).PerformClick();
        }

        internal static void WithMainView(Action<Garvanex.Shell.Views.MainView.MainView> test, CentralServer.LicenseTypes? licence = null)
        {
            WithSession(() =>
            {
                using (var form = new Garvanex.Shell.Views.MainFormView())
                {
                    form.Show();
                    var mainView = form.Controls.OfType<Garvanex.Shell.Views.MainView.MainView>().Single();
                    try
                    {
                        test(mainView);
                    }
                    finally
                    {
                        MainWindowTests.Settle(mainView.MainViewModel);
                    }
                }
            }, licence);
        }

        /// <summary>Monitoring, archive statistics: a row's entry dialog shows its inputs, OK among them, inside it; OK closes it.</summary>
        [Fact]
        public void ArchiveStatisticsEntry()
        {
            TableViewTests.WithView(() => new Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats.ArchiveStatsTableView(), (view, model) =>
            {
                var viewModel = (Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats.ArchiveStatsTableViewModel)model;
                viewModel.Current = StandInDataTests.Rows<Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats.ArchiveStatsTableItem>(view).First();
                viewModel.SetSelectedItems(new[] { viewModel.Current });
                var faults = new List<string>();
                StandInDataTests.WithDialogs(() => viewModel.Actions.Single(x => (string)x.Tag == "View").Execute(null), dialog =>
                {
                    faults.AddRange(LayoutCheck.Faults(dialog));
                    ((IButtonControl)All(dialog).Single(x => x.Name == "_ok")).PerformClick();
                });
                Assert.True(faults.Count == 0, string.Join("\n", faults));
            });
        }

        /// <summary>About shows the console's version and the licence edition, and OK closes it.</summary>
        [Fact]
        public void About()
        {
            WithSession(() =>
            {
                string version = null;
                var faults = ShowAndCheck(Utils.ShowAboutDialog, (dialog, found) =>
                {
                    version = All(dialog).First(x => x.Name == "_version").Text;
                    ((IButtonControl)All(dialog).First(x => x.Name == "_ok")).PerformClick();
                });
                Assert.True(faults.Count == 1, string.Join("\n", faults));
                Assert.Contains(System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(Globals).Assembly.Location).ProductVersion, version);
            });
        }
    }
}
