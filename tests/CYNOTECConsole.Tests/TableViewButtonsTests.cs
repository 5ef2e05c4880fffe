/*
 * Runs the console's main form against a fresh StandInServer and presses the toolbar of the shown
 * table view as a user would. WithTable sets up the session, a Windows Forms synchronization
 * context and a DialogShowing handler, finds the active table view model, its control and its grid
 * by reflection, waits for rows and hands all of it to the test in a Table. Afterwards it settles
 * the main view model, unhooks the handler, resets Globals and restores the context. Stored reads
 * objects back from the server, so a test can check what a button changed beyond the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The toolbar of the table view the main window shows, pressed as a user presses it: the buttons run their
    /// actions, show while their action can run (Delete, the selection count) and follow the selection (OneTime-bound
    /// ones too); the create button's main part runs the default New; several rows can be selected for a bulk edit; a
    /// double-click on a row that has no list of members opens its editor.
    /// </summary>
    [Collection("central server")]
    public class TableViewButtonsTests
    {
        /// <summary>
        /// Holds what one test works with; Dialogs and DialogContents are filled by the
        /// DialogShowing handler in the order the dialogs show.
        /// </summary>
        private sealed class Table
        {
            public Control View;
            public ITableViewModel ViewModel;
            public GridView Grid;
            public MainViewModel Main;
            public readonly List<Form> Dialogs = new List<Form>();
            public readonly List<Control> DialogContents = new List<Control>();

            public IEnumerable<object> Rows
            {
                // Reads the view model's Items property by reflection; a view model without one
                // makes GetValue throw.
                get { return ((IEnumerable)ViewModel.GetType().GetProperty("Items").GetValue(ViewModel)).Cast<object>(); }
            }

            public IEnumerable<T> Controls<T>() where T : Control
            {
                return TableViewTests.FindAll<T>(View);
            }

            public Button Button(string text)
            {
                // Exactly one button with that text must exist in the view, visible or not.
                return Controls<Button>().Single(x => x.Text == text);
            }

            /// <summary>Selects the rows of these titles (all rows without any), as clicks with Ctrl held do.</summary>
            public void Select(params string[] titles)
            {
                // Clearing first leaves only the named rows selected.
                Grid.ClearSelection();
                // Visible indexes are mapped to row handles, so rows are walked in the order
                // shown.
                foreach (var handle in Enumerable.Range(0, Grid.RowCount).Select(Grid.GetVisibleRowHandle))
                {
                    // Rows that are not resource items have a null title and are skipped whenever
                    // titles are given.
                    if (titles.Length > 0 && !titles.Contains(Title(Grid.GetRow(handle)))) continue;
                    // Focusing each row before selecting it leaves the last match focused, as a
                    // Ctrl-click would.
                    Grid.FocusedRowHandle = handle;
                    Grid.SelectRow(handle);
                }
                // DoEvents lets selection-changed handlers update the toolbar before the test
                // looks at it.
                Application.DoEvents();
            }

            public bool Shown<T>() where T : Control
            {
                // True when any control of a recorded dialog is of type T, such as an editor's
                // view.
                return DialogContents.OfType<T>().Any();
            }
        }

        private static string Title(object row)
        {
            var resource = row as IResourceTableItem;
            return resource != null ? resource.Resource.Title : null;
        }

        private static int Id(Table table, string title)
        {
            // Single throws unless exactly one row carries the title.
            return table.Rows.OfType<IResourceTableItem>().Single(x => x.Resource.Title == title).Resource.Id;
        }

        /// <summary>
        /// The main window after the log-in, showing the table of <paramref name="viewType"/> with its rows. Every
        /// dialog is recorded and answered at once (a question with Yes; an editor is closed unapplied once it shows).
        /// </summary>
        private static void WithTable(ViewType viewType, Action<Table> test, License license = null, System.Action setup = null)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var table = new Table();
            EventHandler<DialogUtils.DialogShowingEventArgs> answer = (s, e) =>
            {
                table.Dialogs.Add(e.Form);
                table.DialogContents.AddRange(TableViewTests.FindAll<Control>(e.Form));
                // A message dialog gets DialogResult Yes and e.Cancel is set, so it is never shown
                // and the question counts as answered Yes.
                if (e.Form is MessageDialog)
                {
                    e.Form.DialogResult = DialogResult.Yes;
                    e.Cancel = true;
                }
                else
                {
                    // Closed as by its close box: the editor's view model gives its own result.
                    e.Form.Shown += (x, y) => e.Form.Close();
                }
            };
            using (var server = new StandInServer())
            {
                // The licence is set before connecting, so the session starts with it.
                if (license != null) server.Host.SetLicense(license);
                using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
                {
                    Globals.StartSession(connection);
                    // setup runs after the session starts and before the main form exists, so
                    // objects it inserts are part of the table's first load.
                    if (setup != null) setup();
                    DialogUtils.DialogShowing += answer;
                    try
                    {
                        using (var form = new MainFormView())
                        {
                            form.Show();
                            table.Main = form.Controls.OfType<MainView>().Single().MainViewModel;
                            table.Main.ActiveViewType = viewType;
                            // The active view model is a private field of MainViewModel; the view
                            // is the one visible control whose ViewModel property returns that
                            // same instance.
                            table.ViewModel = (ITableViewModel)typeof(MainViewModel)
                                .GetField("_activeViewModel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(table.Main);
                            table.View = TableViewTests.FindAll<Control>(form).Single(x => x.Visible && x.GetType().GetProperty("ViewModel") != null
                                && x.GetType().GetProperty("ViewModel").GetValue(x) == table.ViewModel);
                            table.Grid = (GridView)TableViewTests.FindAll<GarvanexGridControl>(table.View).First().MainView;
                            // Waits until rows have arrived and the view model has stopped
                            // updating.
                            Assert.True(MainWindowTests.PumpUntil(() => table.Rows.Any() && !table.ViewModel.IsUpdating));
                            test(table);
                        }
                    }
                    finally
                    {
                        // Settle runs only when the form got as far as setting Main.
                        if (table.Main != null) MainWindowTests.Settle(table.Main);
                        DialogUtils.DialogShowing -= answer;
                        Globals.Reset();
                        SynchronizationContext.SetSynchronizationContext(previous);
                    }
                }
            }
        }

        private static T Stored<T>(int id) where T : CsObject
        {
            var request = new ObjectRequestEx();
            // The object type is found by parsing T's name as a CSObjectTypes member, so T must be
            // named like one; the result is null when no object has that id.
            request.ObjectTypes.Add((CSObjectTypes)Enum.Parse(typeof(CSObjectTypes), typeof(T).Name));
            return Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<T>().SingleOrDefault(x => x.Id == id);
        }

        [Fact]
        public void EditOpensTheEditorOfTheSelectedRow()
        {
            WithTable(ViewType.Devices, table =>
            {
                table.Select("Entrance camera");
                var edit = table.Button("Edit");
                Assert.True(edit.Enabled);
                edit.PerformClick();
                Assert.True(table.Shown<Garvanex.Shell.Views.DetailViews.Device.DeviceView>());
                // The Edit click showed exactly one dialog, and its title names the device.
                Assert.Contains("Entrance camera", table.Dialogs.Single().Text);
            });
        }

        /// <summary>Once the selection is cleared, Edit is disabled: the bulk editor is not offered for no rows.</summary>
        [Theory]
        [InlineData(ViewType.Devices, "Entrance camera")]
        [InlineData(ViewType.Channels, "Entrance")]
        public void EditIsDisabledWhenTheSelectionIsCleared(ViewType viewType, string title)
        {
            WithTable(viewType, table =>
            {
                table.Select(title);
                var edit = table.Button("Edit");
                Assert.True(edit.Enabled);
                // Clearing plus DoEvents, as Select does, gives the toolbar its chance to react.
                table.Grid.ClearSelection();
                Application.DoEvents();
                Assert.False(edit.Enabled);
            });
        }

        [Fact]
        public void TwoSelectedDevicesOpenTheBulkEditor()
        {
            WithTable(ViewType.Devices, table =>
            {
                table.Select("Entrance camera", "Yard encoder");
                Assert.Equal(2, table.Grid.GetSelectedRows().Length);
                table.Button("Bulk edit").PerformClick();
                Assert.True(table.Shown<Garvanex.Shell.Views.BulkEdit.Device.DeviceView>());
            });
        }

        [Fact]
        public void DeleteShowsWithASelectionAndRemovesTheRowAfterConfirmation()
        {
            WithTable(ViewType.Devices, table =>
            {
                // The selection-count button's caption comes from the same format with a count of
                // 1.
                var selectedCount = string.Format(Resources.TableViewModel_SelectedCount_Format, 1);
                // Buttons visible before the selection are remembered, so the one new button
                // besides the count must be Delete, which shows only an icon.
                var shownBefore = table.Controls<SimpleButton>().Where(x => x.Visible).ToList();
                table.Select("Yard encoder");
                // Delete (an icon only) and the selection count come up with the selection.
                var clearSelection = table.Button(selectedCount);
                Assert.True(clearSelection.Visible);
                var delete = table.Controls<SimpleButton>().Single(x => x.Visible && !shownBefore.Contains(x) && x != clearSelection);
                var id = Id(table, "Yard encoder");

                delete.PerformClick();

                // The first dialog is the confirmation, which the handler answered Yes.
                Assert.IsType<MessageDialog>(table.Dialogs.First());
                // Waits for the row to leave the list and the reload to end; then no device with
                // the old id is stored and Delete is hidden again.
                Assert.True(MainWindowTests.PumpUntil(() => table.Rows.All(x => Title(x) != "Yard encoder") && !table.ViewModel.IsUpdating));
                Assert.Null(Stored<Device>(id));
                Assert.False(delete.Visible);
            });
        }

        [Fact]
        public void TheCreateButtonsMainPartRunsTheDefaultNewAndItsArrowOpensTheOtherActions()
        {
            WithTable(ViewType.Devices, table =>
            {
                // The create drop-down is found by the device type's NewItemCommandTitle.
                var create = table.Controls<DropDownButton>().Single(x => x.Text == Garvanex.Shell.Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Device).NewItemCommandTitle);
                // OnMouseDown is not public; invoking it with a point sets where the press
                // happened, which decides what PerformClick does next.
                var mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                var menus = 0;
                create.ShowDropDownControl += (s, e) => menus++;

                // A press 4 px from the right edge lands on the arrow: the click opens the menu
                // once and shows no dialog.
                mouseDown.Invoke(create, new object[] { new MouseEventArgs(MouseButtons.Left, 1, create.Width - 4, create.Height / 2, 0) });
                create.PerformClick();
                Assert.Equal(1, menus);
                Assert.Empty(table.Dialogs);

                // A press 8 px from the left edge lands on the main part: the menu count stays 1
                // and the device editor shows.
                mouseDown.Invoke(create, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 8, create.Height / 2, 0) });
                create.PerformClick();
                Assert.Equal(1, menus);
                Assert.True(table.Shown<Garvanex.Shell.Views.DetailViews.Device.DeviceView>());
            });
        }

        [Fact]
        public void DisableAndEnableFollowTheSelectedChannelsState()
        {
            WithTable(ViewType.Channels, table =>
            {
                var disable = table.Button(Resources.ChannelsTableViewModel_Actions_DisableChannel_Text);
                var enable = table.Button(Resources.ChannelsTableViewModel_Actions_EnableChannel_Text);
                var id = Id(table, "Entrance");
                table.Select("Entrance");
                // The wait allows the buttons to follow the selection after a delay.
                Assert.True(MainWindowTests.PumpUntil(() => disable.Enabled));
                Assert.False(enable.Enabled);

                disable.PerformClick();
                // The disabled state is checked both in the reloaded row and on the server.
                Assert.True(MainWindowTests.PumpUntil(() => table.Rows.OfType<ChannelsTableItem>().Single(x => x.Title == "Entrance").IsEnabled == false));
                Assert.False(Stored<DeviceChannel>(id).Enabled);
                // The reloaded row stays selected, now with Enable.
                Assert.True(MainWindowTests.PumpUntil(() => enable.Enabled));
                Assert.False(disable.Enabled);
                enable.PerformClick();
                Assert.True(MainWindowTests.PumpUntil(() => Stored<DeviceChannel>(id).Enabled));
            });
        }

        /// <summary>The rules' toolbar is bound OneTime: its buttons still follow the selection.</summary>
        [Fact]
        public void AOneTimeBoundButtonFollowsTheSelection()
        {
            WithTable(ViewType.EventActionRules, table =>
            {
                var disable = table.Button(Resources.EventActionRulesTableViewModel_Action_Disable);
                // Disabled with nothing selected; Select with no titles then selects every row,
                // here the one rule setup inserted.
                Assert.False(disable.Enabled);
                table.Select();
                Assert.True(disable.Enabled);
                disable.PerformClick();
                // The rule inserted by setup is the only row the table lists, so Single finds it.
                Assert.True(MainWindowTests.PumpUntil(() => !Stored<EventActionRule>(((EventActionRuleTableItem)table.Rows.Single()).EventActionRule.Id).Enabled));
            }, new License { Type = LicenseTypes.Subscription, FeatureFlags = LicenseFeatures.EventNotificationRules }, () =>
            {
                // An enabled rule on server 1 is inserted before the table opens; an ErrorCode
                // other than 0 fails the test here.
                var request = new UpdateRequest();
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Insert, new EventActionRule { ServerId = 1, Enabled = true }));
                Assert.Equal(0, Garvanex.Shell.Views.Common.Utils.UpdateObjects(request).ErrorCode);
            });
        }

        [Fact]
        public void DoubleClickOnAServerRowOpensItsEditor()
        {
            WithTable(ViewType.Servers, table =>
            {
                table.Select("Central server");
                // Double-clicks the selected server row through the non-public OnRowDoubleClicked;
                // the server editor must show and the main window must stay on the Servers view.
                typeof(GarvanexGridView).GetMethod("OnRowDoubleClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table.Grid, null);
                Assert.True(table.Shown<Garvanex.Shell.Views.DetailViews.Server.ServerView>());
                Assert.Equal(ViewType.Servers, table.Main.ActiveViewType);
            });
        }
    }
}
