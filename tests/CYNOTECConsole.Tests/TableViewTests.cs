using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The table views the main window shows: activated, a view reads its objects from the session and its grid
    /// shows one row per object; the search box narrows the rows to those whose texts hold every search word.
    /// Every top-level table view the main window registers loads without an error dialog (Servers2 lists one
    /// failover cluster's servers and needs that cluster as its context parent, so it is not opened bare).
    /// </summary>
    [Collection("central server")]
    public class TableViewTests
    {
        /// <summary>
        /// The view is known to hold exactly one GarvanexGridControl, because Single throws
        /// otherwise; its MainView is the GridView that the row checks read.
        /// </summary>
        private static void WithDevicesView(Action<DevicesTableView, DevicesTableViewModel, GridView> test)
        {
            WithView(() => new DevicesTableView(), (view, viewModel) => test((DevicesTableView)view,
                (DevicesTableViewModel)viewModel, (GridView)FindAll<GarvanexGridControl>(view).Single().MainView));
        }

        internal static void WithView(Func<Control> create, Action<Control, ITableViewModel> test, CentralServer.License license = null)
        {
            using (var server = new StandInServer())
            using (var connection = Connect(server, license))
            {
                // Resetting before the start drops any session a failed earlier test may have left
                // behind.
                Globals.Reset();
                Globals.StartSession(connection);
                var dialogs = new List<string>();
                // Every dialog opened during the load or the test is cancelled and its caption and
                // control texts are recorded, so an error box shows up as a failed assertion
                // rather than blocking the test.
                EventHandler<DialogUtils.DialogShowingEventArgs> noDialogs = (s, e) =>
                {
                    dialogs.Add(e.Form.Text + ": " + string.Join(" ", FindAll<Control>(e.Form).Select(x => x.Text)));
                    e.Cancel = true;
                };
                DialogUtils.DialogShowing += noDialogs;
                try
                {
                    using (var form = new Form { Width = 1000, Height = 700 })
                    {
                        var view = create();
                        view.Dock = DockStyle.Fill;
                        form.Controls.Add(view);
                        form.Show();
                        var viewModel = (ITableViewModel)view.GetType().GetProperty("ViewModel").GetValue(view);
                        // The view gets an empty context (no parent objects), which is why views
                        // that need a parent cannot be opened this way.
                        viewModel.Context = new TableViewContext(new List<string>());
                        var activated = false;
                        // The handler is attached before Activate, so an Activated raised during
                        // the call itself is not missed.
                        viewModel.GetType().GetEvent("Activated").AddEventHandler(viewModel, (EventHandler)((s, e) => activated = true));
                        viewModel.Activate();
                        var clock = Stopwatch.StartNew();
                        // Activation is asynchronous: the loop keeps the message queue moving in
                        // 10 ms steps for up to 20 seconds, so that completions posted back to the
                        // UI thread can run.
                        while (!activated && clock.Elapsed < TimeSpan.FromSeconds(20))
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        Assert.True(activated, "the view never finished loading");
                        // Checked only after loading, so a dialog raised by the load fails here
                        // with its text, while dialogs the test itself causes are recorded but not
                        // asserted.
                        Assert.Empty(dialogs);
                        try
                        {
                            test(view, viewModel);
                        }
                        finally
                        {
                            // A load still running when the session ends would report its error into the next test.
                            MainWindowTests.PumpUntil(() => !viewModel.IsUpdating);
                        }
                    }
                }
                finally
                {
                    // Unhooked in finally so that a failed test leaves no handler cancelling the
                    // next test's dialogs.
                    DialogUtils.DialogShowing -= noDialogs;
                    Globals.Reset();
                }
            }
        }

        private static Garvanex.Data.GarvanexConnection Connect(StandInServer server, CentralServer.License license)
        {
            if (license != null)
                server.Host.SetLicense(license);
            return StandInServer.Connect("localhost", "admin", "admin");
        }

        /// <summary>
        /// Depth-first and pre-order: each matching child is yielded before its own descendants.
        /// The root control itself is never yielded, even if it is a T.
        /// </summary>
        internal static IEnumerable<T> FindAll<T>(Control control) where T : Control
        {
            foreach (Control child in control.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (var found in FindAll<T>(child)) yield return found;
            }
        }

        /// <summary>
        /// Walks the visible row positions 0..RowCount-1, turns each into a row handle, and keeps
        /// only device items; OfType also drops the nulls that non-data rows give. Sorting makes
        /// the result independent of how the grid happens to be sorted.
        /// </summary>
        private static List<string> RowTitles(GridView grid)
        {
            return Enumerable.Range(0, grid.RowCount)
                .Select(i => grid.GetRow(grid.GetVisibleRowHandle(i)))
                .OfType<DevicesTableItem>()
                .Select(x => x.Title)
                .OrderBy(x => x)
                .ToList();
        }

        [Fact]
        public void DevicesViewShowsTheStandInDevicesInItsGrid()
        {
            WithDevicesView((view, viewModel, grid) =>
            {
                Assert.Equal(new[] { "Entrance camera", "Yard encoder" }, RowTitles(grid));
                // Single also requires that the Title column is visible and appears only once.
                var titleColumn = grid.VisibleColumns.Single(x => x.FieldName == "Title");
                // Checks the text the cell displays, not only the bound object, so a broken column
                // binding is caught here.
                Assert.Contains("Entrance camera", Enumerable.Range(0, grid.RowCount)
                    .Select(i => grid.GetRowCellDisplayText(grid.GetVisibleRowHandle(i), titleColumn)));
            });
        }

        [Fact]
        public void SearchKeepsOnlyTheRowsHoldingEveryWord()
        {
            WithDevicesView((view, viewModel, grid) =>
            {
                // Each search is followed by one pass of the message loop so that the grid applies
                // the new filter before its rows are read.
                viewModel.Search("yard");
                Application.DoEvents();
                Assert.Equal(new[] { "Yard encoder" }, RowTitles(grid));

                // Both words must match: no title holds both "yard" and "entrance", so no row is
                // left.
                viewModel.Search("yard entrance");
                Application.DoEvents();
                Assert.Empty(RowTitles(grid));

                // An empty search clears the filter and both devices come back.
                viewModel.Search(string.Empty);
                Application.DoEvents();
                Assert.Equal(2, RowTitles(grid).Count);
            });
        }

        /// <summary>
        /// Editing a row opens the object's editor as the table view's edit command does (Utils.EditCSObject on the
        /// selected item): the editor shows the device's values, and OK after a change writes it to the server.
        /// </summary>
        [Fact]
        public void EditingADeviceRowShowsItsValuesAndOkSavesTheNewTitle()
        {
            WithDevicesView((view, viewModel, grid) =>
            {
                // Row handles are used because the grid's visible order may differ from data
                // order; Single demands exactly one row with this title.
                var handle = Enumerable.Range(0, grid.RowCount).Select(grid.GetVisibleRowHandle)
                    .Single(h => ((DevicesTableItem)grid.GetRow(h)).Title == "Entrance camera");
                grid.FocusedRowHandle = handle;
                var item = (DevicesTableItem)grid.GetRow(grid.FocusedRowHandle);
                string shownTitle = null, caption = null;
                Exception failure = null;
                // Added after WithView's own handler, so it runs second and can undo that
                // handler's Cancel for the device editor alone; every other dialog returns early
                // and stays cancelled. The editor is still recorded in WithView's list, but that
                // list was checked before the test began.
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    var editor = QuickSetupJobTests.Find<Garvanex.Shell.Views.DetailViews.Device.DeviceView>(e.Form);
                    if (editor == null) return;
                    e.Cancel = false;
                    var editorModel = (Garvanex.Shell.Views.DetailViews.Device.DeviceViewModel)editor.ViewModel;
                    // If OK does not close the editor within 15 seconds, the timer cancels it, so
                    // that EditCSObject returns and the test fails instead of hanging.
                    var watchdog = new System.Windows.Forms.Timer { Interval = 15000 };
                    watchdog.Tick += (x, y) => { watchdog.Stop(); editorModel.CancelCommand.Execute(null); };
                    e.Form.FormClosed += (x, y) => watchdog.Dispose();
                    // The values are read and changed only once the form is shown, when the
                    // editor's model is in use.
                    e.Form.Shown += (x, y) =>
                    {
                        watchdog.Start();
                        try
                        {
                            shownTitle = editorModel.DeviceDetailViewModel.Title;
                            caption = e.Form.Text;
                            editorModel.DeviceDetailViewModel.Title = "Entrance camera 2";
                            editorModel.OkCommand.Execute(null);
                        }
                        catch (Exception ex)
                        {
                            // An exception here would otherwise be lost in the UI event; it is
                            // saved and rethrown on the test's own path after the dialog closes.
                            failure = ex;
                            editorModel.CancelCommand.Execute(null);
                        }
                    };
                };
                DialogUtils.DialogShowing += handler;
                Garvanex.Shell.Views.DetailViews.CsObjectViewDialogResult result;
                try
                {
                    // Returns after the editor has closed; the assertions below read what the
                    // Shown handler captured during this call.
                    result = Garvanex.Shell.Views.Common.Utils.EditCSObject(item.CsObject);
                }
                finally
                {
                    DialogUtils.DialogShowing -= handler;
                }
                if (failure != null) throw new Exception("in the editor", failure);
                Assert.Equal("Entrance camera", shownTitle);
                Assert.Contains("Entrance camera", caption);
                Assert.True(result.IsApplied);
                // Re-reads the devices through the session's data manager, so the assertion checks
                // what the server stored, not the edited object in memory.
                var request = new CentralServer.ObjectRequestEx();
                request.ObjectTypes.Add(CentralServer.CSObjectTypes.Device);
                var stored = Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<CentralServer.Device>();
                Assert.Equal("Entrance camera 2", stored.Single(x => x.Id == item.CsObject.Id).Title);
            });
        }

        [Theory]
        [InlineData("Configuration.Channels.ChannelsTableView")]
        [InlineData("Audit.AuditJournalServers.AuditJournalServersTableView")]
        [InlineData("Audit.AuditJournalUsers.AuditJournalUsersTableView")]
        [InlineData("Configuration.DataSources.DataSourcesTableView")]
        [InlineData("Configuration.ExternalServices.ExternalServicesTableView")]
        [InlineData("Configuration.FailoverClusters.FailoverClustersTableView")]
        [InlineData("Configuration.Layouts.LayoutsTableView")]
        [InlineData("Configuration.Organizations.OrganizationsTableView")]
        [InlineData("Configuration.UserButtons.UserButtonsTableView")]
        [InlineData("Configuration.VideoWalls.VideoWallsTableView")]
        [InlineData("Configuration.VisualGroups.VisualGroupsTableView")]
        [InlineData("EventsActions.EventActionRules.EventActionRulesTableView")]
        [InlineData("EventsActions.EventConditions.EventConditionsTableView")]
        [InlineData("EventsActions.Events.EventsTableView")]
        [InlineData("EventsActions.EventSchedules.EventSchedulesTableView")]
        [InlineData("EventsActions.GlobalEvents.GlobalEventsTableView")]
        [InlineData("EventsActions.MailServers.MailServersTableView")]
        [InlineData("Monitoring.ExternalServices.ExternalServicesTableView")]
        [InlineData("Monitoring.VideoWalls.VideoWallsTableView")]
        [InlineData("Configuration.Networks.NetworksTableView")]
        [InlineData("Configuration.Maps.MapsTableView")]
        [InlineData("EventsActions.Actions.ActionsTableView")]
        [InlineData("Configuration.LayoutTemplates.LayoutTemplatesTableView")]
        [InlineData("Configuration.Recording.RecordingTableView")]
        [InlineData("Configuration.Servers.ServersTableView")]
        [InlineData("Configuration.SharedChannels.SharedChannelsTableView")]
        [InlineData("Configuration.Users.UsersTableView")]
        [InlineData("Monitoring.ArchiveStats.ArchiveStatsTableView")]
        [InlineData("Monitoring.Channels.ChannelsTableView")]
        [InlineData("Monitoring.Devices.DevicesTableView")]
        [InlineData("Monitoring.Servers.ServersTableView")]
        [InlineData("Monitoring.Storages.StoragesTableView")]
        [InlineData("Monitoring.Tracks.TracksTableView")]
        [InlineData("Monitoring.UserSessions.UserSessionsTableView")]
        public void TableViewLoadsWithoutAnError(string name)
        {
            var type = typeof(DevicesTableView).Assembly.GetType("Garvanex.Shell.Views.TableViews." + name, true);
            WithView(() => (Control)Activator.CreateInstance(type), (view, viewModel) => { });
        }
    }
}
