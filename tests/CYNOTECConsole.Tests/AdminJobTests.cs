/*
 * Drives the console's administration dialogs the way a user would: each test opens a dialog
 * through a main-view command or a table button, works its controls by name, and then checks what
 * the data manager stored or what an exported file holds. The dialog handlers given to WithDialogs
 * run in the order the dialogs appear, so each handler has to close its own dialog for the next
 * one to open. PumpUntil keeps the message loop running while background loads and reloads finish,
 * and Named finds controls by type and name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.Shell;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Storage;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Xunit;
using static CYNOTECConsole.Tests.DialogLayoutTests;
using static CYNOTECConsole.Tests.StandInDataTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The Tools menu's administration jobs and the users' audit journal, through their own dialogs and buttons against
    /// the central-server stand-in: automated backup, system upgrade (behind the licence check) and the journal's
    /// resource filter with its CSV export.
    /// </summary>
    [Collection("central server")]
    public class AdminJobTests
    {
        /// <summary>
        /// Returns the first control of type T with that name among the controls All yields for
        /// parent; First throws when none matches, which fails the test at that step.
        /// </summary>
        private static T Named<T>(Control parent, string name) where T : Control
        {
            return All(parent).OfType<T>().First(x => x.Name == name);
        }

        /// <summary>
        /// Backups switched on every 5 minutes: OK keeps the dialog open with the error beside the interval; 30 minutes
        /// into another folder is stored, and the dialog opened again shows it, with the next backup planned.
        /// </summary>
        [Fact]
        public void AutomatedBackupIsChangedStoredAndShownAgain()
        {
            var folder = Path.Combine(Path.GetTempPath(), "cynotec-backups");
            WithMainView(mainView =>
            {
                string error = null;
                string next = null;
                var open = mainView.MainViewModel.AutomatedBackupConfigurationCommand;
                // Running the command twice opens the dialog twice: the first handler edits and
                // stores the settings, and the second sees what the reopened dialog reads back.
                WithDialogs(() => { open.Execute(null); open.Execute(null); }, form =>
                {
                    All(Named<Control>(form, "_backupState")).OfType<LookUpEdit>().Single().EditValue = true;
                    Named<BaseEdit>(form, "_intervalUnit").EditValue = DateInterval.Minutes;
                    var interval = Named<BaseEdit>(form, "_intervalDuration");
                    interval.EditValue = 5;
                    All(Named<Control>(form, "_directory")).OfType<BaseEdit>().First().EditValue = folder;
                    // The first OK uses the 5-minute interval, which is rejected, so the dialog
                    // stays open and the interval field's ErrorText holds the reason; 30 is then
                    // entered and the second OK stores it.
                    Click(form, "OK");
                    error = interval.ErrorText;
                    interval.EditValue = 30;
                    Click(form, "OK");
                }, form =>
                {
                    Assert.Equal(DateInterval.Minutes, Named<BaseEdit>(form, "_intervalUnit").EditValue);
                    Assert.Equal("30", Named<BaseEdit>(form, "_intervalDuration").Text);
                    ((Garvanex.Shell.Views.MultiPageDialogViewModel)((Garvanex.Infrastructure.Bindings.IDialogView)form.Controls[0]).DialogViewModel).MultiPageViewModel.ActiveItemIndex = 1;
                    Application.DoEvents();
                    next = All(Named<Control>(form, "_next")).OfType<BaseEdit>().First().Text;
                    Click(form, "Cancel");
                });

                Assert.False(string.IsNullOrEmpty(error));
                var stored = Globals.CurrentSession.DataManager.Do(x => x.GetAutoBackupConfiguration());
                // The interval is stored in seconds: 30 minutes gives 30 * 60 = 1800.
                Assert.Equal(30 * 60, stored.Interval);
                Assert.Equal(folder, stored.Directory);
                Assert.NotEqual(default(DateTime), stored.NextTime);
                Assert.False(string.IsNullOrWhiteSpace(next));
            });
        }

        /// <summary>
        /// Behind the licence check (SmartCYNOTEC), with the recording-server package of the machine's architecture
        /// stored: the server's row targets its version, Install starts the task, which ends unapplied with the
        /// stand-in's reason, and Cancel frees the server again.
        /// </summary>
        [Fact]
        public void SystemUpgradeInstallsTheChosenPackage()
        {
            WithMainView(mainView =>
            {
                var path = typeof(AdminJobTests).Assembly.Location;
                // The test assembly's own file serves as the package, with the MD5 of that same
                // file, so the stored hash matches the file on disk.
                var package = new InstallationPackageData { Path = path, Version = "4.6.0.0", Md5 = Garvanex.Infrastructure.Utililities.HashHelper.GetMd5HashFromFile(path) };
                Globals.CurrentSession.DataManager.Do(x => x.SetInstallationPackages(new System.Collections.Generic.Dictionary<InstallationPackages, InstallationPackageData>
                {
                    { Environment.Is64BitOperatingSystem ? InstallationPackages.Recording64 : InstallationPackages.Recording32, package }
                }));
                // Each step adds one state string, so the assertion at the end checks the whole
                // sequence: before Install, after Install, and after Cancel.
                var states = new System.Collections.Generic.List<string>();
                WithDialogs(() => mainView.MainViewModel.SystemUpgradeCommand.Execute(null), form =>
                {
                    var install = Named<Control>(form, "_install");
                    // Install stays disabled until the dialog has loaded the stored package, so
                    // the test waits for it before reading the row.
                    PumpUntil(() => install.Enabled, "Install enabled by the stored package");
                    var row = Rows<Garvanex.Shell.Views.MainView.SystemUpgrade.UpgradeTaskGridItem>(form).Single();
                    states.Add(row.TargetVersion + " " + row.InstalationState);
                    ((IButtonControl)install).PerformClick();
                    row = Rows<Garvanex.Shell.Views.MainView.SystemUpgrade.UpgradeTaskGridItem>(form).Single();
                    states.Add(row.InstalationState + " " + row.Message);
                    ((IButtonControl)Named<Control>(form, "_cancel")).PerformClick();
                    states.Add(Rows<Garvanex.Shell.Views.MainView.SystemUpgrade.UpgradeTaskGridItem>(form).Single().InstalationState.ToString());
                    ((IButtonControl)All(form).Last(x => x.Name == "_cancelButton")).PerformClick();
                });
                Assert.Equal(new[] { "4.6.0.0 Free", "ProblemApplied " + CSException.GetErrorMessage(ServerErrors.NotSupported), "Free" }, states);
            }, LicenseTypes.SmartCYNOTEC);
        }

        /// <summary>
        /// The users' journal, filtered in its dialog to one user (picked on the resources page and added), lists only
        /// that user's log-in and log-off; Export to CSV writes them with the client's address under Connection address.
        /// </summary>
        [Fact]
        public void TheUsersJournalFilteredToOneUserIsExportedToCsv()
        {
            // The "N" format gives 32 hex digits without hyphens, so each run writes to a fresh
            // file name.
            var path = Path.Combine(Path.GetTempPath(), "cynotec-journal-" + Guid.NewGuid().ToString("N") + ".csv");
            TableViewTests.WithView(() =>
            {
                // Connecting as operator and disposing the connection at once leaves one log-in
                // and one log-off in the journal, which are the two rows expected later.
                using (StandInServer.Connect("localhost", "operator", "Operator1")) { }
                return new AuditJournalUsersTableView();
            }, (view, model) =>
            {
                var viewModel = (AuditJournalUsersTableViewModel)model;
                var reloaded = false;
                // A Reset change on Items marks the reload that applying the filter triggers;
                // PumpUntil waits on this flag.
                viewModel.Items.ListChanged += (s, e) => reloaded |= e.ListChangedType == System.ComponentModel.ListChangedType.Reset;
                WithDialogs(() => Click(view, Resources.AuditJournalTableViewModel_Action_DefineFilter), form =>
                {
                    // Opens the dialog directly on the resource-selection page instead of going
                    // there through its navigation.
                    Editor(form).ActiveViewType = Garvanex.Shell.Views.DetailViews.PageViewType.FilterSelectResources;
                    Application.DoEvents();
                    var grid = (DevExpress.XtraGrid.Views.Grid.GridView)TableViewTests.FindAll<Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl>(Named<Control>(form, "_availableResourcesGrid")).Single().MainView;
                    grid.ClearSelection();
                    // Selects the single visible row whose resource is titled "operator"; Single
                    // throws when no row, or more than one, has that title.
                    grid.SelectRow(Enumerable.Range(0, grid.RowCount).Select(grid.GetVisibleRowHandle).Single(h => ((IResource)grid.GetRow(h)).Title == "operator"));
                    ((IButtonControl)Named<Control>(form, "_addButon")).PerformClick();
                    Click(form, Resources.FilterView_OkButton_Text);
                });
                PumpUntil(() => reloaded, "the journal read with the dialog's filter");
                Assert.Equal(new[] { "operator", "operator" }, viewModel.Items.Select(x => x.AuditRecord.ObjectName));

                viewModel.Current = viewModel.Items.First();
                // The table's buttons are off until the reload has ended.
                PumpUntil(() => All(view).First(x => x.Visible && x.Text == Resources.AuditJournal_Export_to_CSV).Enabled, "Export enabled after the reload");
                // Assert.Single requires exactly one file dialog to be shown during the export.
                Assert.Single(ResourceTextTests.WithFileDialogs(() => Click(view, Resources.AuditJournal_Export_to_CSV), dialog =>
                {
                    // The file dialog's editable combo box takes the target path, and its accept
                    // button saves to it.
                    All(dialog).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((IButtonControl)dialog.AcceptButton).PerformClick();
                }));
            });
            // The first line is the header; the lines are split on commas, so only fields that
            // contain no comma line up with their columns.
            var lines = File.ReadAllLines(path).Select(x => x.Split(',')).ToList();
            File.Delete(path);
            // Looks up the Connection address column by its header text, ignoring case, so the
            // test does not depend on the column's position.
            var address = Array.FindIndex(lines[0], x => string.Equals(x, Resources.AuditJournalUsersTableView_AuditJournalUsersTableView_Connection_address, StringComparison.OrdinalIgnoreCase));
            // Skips the header row; each of the two data rows must have the client's address,
            // localhost, in that column.
            Assert.Equal(new[] { "localhost", "localhost" }, lines.Skip(1).Select(x => x[address]));
            Assert.All(lines.Skip(1), x => Assert.Contains("operator", x));
        }
    }
}
