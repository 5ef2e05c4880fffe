/*
 * Tests console jobs against a StandInServer and also holds shared helpers that other test classes
 * import with using static. InSession brings up ConsoleUi, a StandInServer and an admin
 * connection, starts the console's global session on it, and disposes that session afterwards.
 * Within a session, Create stores objects as the editors do, and WithDialogs answers each dialog
 * raised through DialogUtils.DialogShowing with the next scripted action. Editor and Pick reach
 * into such a dialog, PumpUntil spins the message loop until an asynchronous load lands, and Rows
 * reads a table's visible grid rows. Each test builds the state it needs, drives the console's
 * views or commands, then reads the server's objects back to check what was stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using CentralServer.Hosting;
using DevExpress.XtraGrid.Views.Grid;
using GarvanexGridControl = Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Data;
using Garvanex.Shell.ViewModels.DetailViewModels.Actions;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.Event;
using Garvanex.Shell.Views.DetailViews.Network;
using Garvanex.Shell.Views.DetailViews.UserGroupLdap;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Garvanex.Shell.Views.TableViews.Configuration.VisualGroups;
using Garvanex.Shell.Views.TableViews.EventsActions.Events;
using Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using Garvanex.Shell.Views.TableViews.Monitoring.Tracks;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery;
using Xunit;
using static CYNOTECConsole.Tests.MultipleDevicesTests;
using Resources = Garvanex.Shell.Properties.Resources;
using ServersTableView = Garvanex.Shell.Views.TableViews.Monitoring.Servers.ServersTableView;
using ServersResourceTableItem = Garvanex.Shell.Views.TableViews.Monitoring.Servers.ServersResourceTableItem;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The console's jobs that rest on what the central server holds and answers: its tables, editors, searches
    /// and the audit journal, run through the console's own views and view models against the stand-in.
    /// </summary>
    [Collection("central server")]
    public class StandInDataTests
    {
        /// <summary>Stores a new object on the server as the console's editors do (Utils.UpdateObjects).</summary>
        internal static void Create(ICSObject csObject)
        {
            // One Create operation per request. Asserting ErrorCode 0 makes a refused store fail
            // at once, rather than surfacing later as a failed lookup.
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, csObject));
            Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);
        }

        /// <summary>Deletes an object on the server from a second session, as another user's console does.</summary>
        private static void DeleteAsAnotherUser(ICSObject csObject)
        {
            // A separate connection with the admin credentials carries the delete, so the change
            // does not go through Globals.CurrentSession. The connection is disposed right after.
            using (var other = StandInServer.Connect("localhost", "admin", "admin"))
            {
                var request = new UpdateRequest();
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, csObject));
                // The other connection's DataManager is called directly rather than through Utils,
                // which works on the global session.
                Assert.Equal(0, other.DataManager.UpdateObjects(request).ErrorCode);
            }
        }

        internal static void InSession(System.Action test)
        {
            // The server exists before the connection is made. Disposal runs in reverse, so the
            // connection closes before the server and the console UI go away.
            using (new ConsoleUi())
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                // Makes this connection the global session that Utils and the console's views use.
                Globals.StartSession(connection);
                // Relation types for every pair of resource types are fetched once from the server
                // and put in the static ServerModelHelpers.RelationTypes before the test body
                // runs.
                ServerModelHelpers.RelationTypes = Globals.CurrentSession.DataManager.Do(x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
                try
                {
                    test();
                }
                finally
                {
                    // Runs even when the test throws, so the next test does not start with a live
                    // global session.
                    Globals.CurrentSession.Dispose();
                }
            }
        }

        /// <summary>
        /// Checks done before each pass, so a condition that is already true returns at once.
        /// Otherwise each pass processes pending window messages, which lets results posted to the
        /// UI thread arrive, then sleeps 10 ms. After 20 s the loop gives up with a
        /// TimeoutException carrying what.
        /// </summary>
        internal static void PumpUntil(Func<bool> done, string what)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed > TimeSpan.FromSeconds(20))
                    throw new TimeoutException(what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs open (which shows the console's dialogs); each dialog, once shown, gets the next action. A dialog
        /// still open after 30 s is closed and the test fails.
        /// </summary>
        internal static void WithDialogs(System.Action open, params Action<Form>[] inDialogs)
        {
            // next indexes the next scripted action; ran counts actions that started; failure
            // keeps only the first error, since every assignment uses ??.
            var next = 0;
            var ran = 0;
            Exception failure = null;
            // Runs for each dialog DialogUtils is about to show, including dialogs opened from
            // within another scripted dialog.
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                var form = e.Form;
                // A dialog beyond the scripted ones gets no action.
                var act = next < inDialogs.Length ? inDialogs[next++] : null;
                if (act == null)
                {
                    // An unexpected dialog is recorded with its title and every control's text,
                    // then cancelled so it never blocks on a modal loop nobody answers.
                    failure = failure ?? new InvalidOperationException("an unexpected dialog: " + form.Text + ": "
                        + string.Join(" ", TableViewTests.FindAll<Control>(form).Select(x => x.Text)));
                    e.Cancel = true;
                    return;
                }
                e.Cancel = false;
                // Each dialog gets its own 30 s WinForms timer. It ticks on the UI thread and is
                // started only once the form is shown.
                var watchdog = new System.Windows.Forms.Timer { Interval = 30000 };
                // On timeout the dialog is closed so that open can return, and a TimeoutException
                // with the dialog's title is recorded.
                watchdog.Tick += (x, y) => { watchdog.Stop(); failure = failure ?? new TimeoutException(form.Text); form.Close(); };
                // Disposing the timer on close ensures it never fires for a dialog that closed
                // normally.
                form.FormClosed += (x, y) => watchdog.Dispose();
                // The action runs on Shown, when the form is visible. ran is counted before the
                // action, so an action that throws still counts as run.
                form.Shown += (x, y) =>
                {
                    watchdog.Start();
                    try
                    {
                        ran++;
                        act(form);
                    }
                    catch (Exception ex)
                    {
                        // An exception is kept rather than rethrown from the event handler, and
                        // the form is closed so the modal loop ends. It surfaces after open
                        // returns, wrapped as "in a dialog".
                        failure = failure ?? ex;
                        form.Close();
                    }
                };
            };
            DialogUtils.DialogShowing += handler;
            try
            {
                open();
            }
            finally
            {
                // Unsubscribing in finally keeps this script from answering dialogs in later
                // tests.
                DialogUtils.DialogShowing -= handler;
            }
            if (failure != null)
                throw new Exception("in a dialog", failure);
            // Every scripted action must have run. For example, if Pick(200) is passed but the
            // picker never opens, ran is 1 against 2 and the test fails.
            Assert.Equal(inDialogs.Length, ran);
        }

        internal static GarvanexObjectViewModel Editor(Form form)
        {
            // Requires a ViewDialog hosting a GarvanexObjectView; any other dialog throws
            // InvalidCastException.
            return (GarvanexObjectViewModel)((GarvanexObjectView)((ViewDialog)form).Control).ViewModel;
        }

        /// <summary>The resource picker the console opens (Utils.SelectAddableResource): picks the resource with that id.</summary>
        internal static Action<Form> Pick(int id)
        {
            // Single throws if the picker offers no resource, or more than one, with that id.
            // Current is set before OK, so OK returns that resource.
            return form =>
            {
                var picker = (SelectSingleResourceSelectorViewModel)QuickSetupJobTests.Find<ResourceView>(form).ViewModel;
                picker.Current = picker.Items.Single(x => x.Id == id);
                picker.OkCommand.Execute(null);
            };
        }

        internal static IEnumerable<T> Rows<T>(Control view)
        {
            // Only the first grid in the view is read.
            var grid = (GridView)TableViewTests.FindAll<GarvanexGridControl>(view).First().MainView;
            // Visible row handles are taken in display order, so rows come out filtered and sorted
            // as shown. OfType<T> drops any row that is not a T, null included.
            return Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(grid.GetVisibleRowHandle(i))).OfType<T>();
        }

        /// <summary>
        /// The channels table counts its channels under the Channel filter, and Disable on a selected enabled
        /// channel row is offered and stores the channel disabled.
        /// </summary>
        [Fact]
        public void ChannelsTableCountsChannelsAndDisablesTheSelectedOne()
        {
            TableViewTests.WithView(() => new ChannelsTableView(), (view, model) =>
            {
                var viewModel = (ChannelsTableViewModel)model;
                // The Channel filter's caption is built from the same format with the count 3, so
                // three channels must be counted.
                Assert.Contains(string.Format(Resources.ChannelsTableViewModel_Filters_Channel_Format, 3), viewModel.Filters.Select(x => x.Text));

                var grid = (GridView)TableViewTests.FindAll<GarvanexGridControl>(view).First().MainView;
                // The Entrance row's handle is found among the visible rows, because grid
                // selection works on handles, not on items.
                var handle = Enumerable.Range(0, grid.RowCount).Select(grid.GetVisibleRowHandle)
                    .Single(h => ((ChannelsTableItem)grid.GetRow(h)).Title == "Entrance");
                // Clearing first leaves Entrance as the only selected row, so Disable acts on it
                // alone.
                grid.ClearSelection();
                grid.SelectRow(handle);
                var disable = viewModel.Actions.Single(x => x.Text == Resources.ChannelsTableViewModel_Actions_DisableChannel_Text);
                Assert.True(disable.CanExecute(null));

                disable.Execute(null);
                // Channel 200 is the one disabled, read back from the server.
                Assert.False(Stored<DeviceChannel>(CSObjectTypes.DeviceChannel).Single(x => x.Id == 200).Enabled);
            });
        }

        [Fact]
        public void AVisualGroupOnTheServerIsListedInItsTable()
        {
            TableViewTests.WithView(() =>
            {
                // The visual group is created in the view's factory, so it exists before the table
                // loads. The licence passed carries the VisualLogicGroups feature.
                Create(new VisualGroup { Id = -1, Title = "Lobby" });
                return new VisualGroupsTableView();
            }, (view, model) => Assert.Equal(new[] { "Lobby" }, Rows<VisualGroupsTableItem>(view).Select(x => x.Title)),
            new License { Type = LicenseTypes.Free, FeatureFlags = LicenseFeatures.VisualLogicGroups });
        }

        [Fact]
        public void TheDevicesTableShowsTheDevicesHostsAndPorts()
        {
            TableViewTests.WithView(() => new DevicesTableView(), (view, model) =>
            {
                var entrance = Rows<DevicesTableItem>(view).Single(x => x.Title == "Entrance camera");
                Assert.Equal("localhost", entrance.Host);
                // Here Port is compared as the number 80; the channels table shows it as text.
                Assert.Equal(80, entrance.Port);
            });
        }

        /// <summary>
        /// A new digital-input event in the event editor: its "…" picks a channel as the source, the page then
        /// offers the inputs of the channel's device, and OK stores the event of that kind on that channel.
        /// </summary>
        [Fact]
        public void ADigitalInputEventTakesAChannelAndOffersTheInputsOfItsDevice()
        {
            InSession(() =>
            {
                string[] inputs = null;
                // Two dialogs in order: the event editor, then the resource picker its
                // ChangeTargetCommand opens, answered by Pick(200).
                WithDialogs(() => Utils.CreateResource<CentralServer.Event>(null),
                    form =>
                    {
                        var editor = (EventViewModel)Editor(form);
                        // The event kind is set first, so the digital-input page is the one looked
                        // up.
                        editor.EventType = EventTypes.DigitalInputEvent;
                        var page = (DigitalInputEventDetailViewModel)editor.PageViewModelInfos[PageViewType.DigitalInputEvent].ViewModel;
                        page.ChangeTargetCommand.Execute(null);
                        // The inputs of the channel's device load after the target changes, so the
                        // message loop is pumped until any arrive.
                        PumpUntil(() => page.Inputs.Any(), "the inputs of the channel's device");
                        inputs = page.Inputs.Select(x => x.Text).ToArray();
                        page.InputId = page.Inputs.First().Key;
                        editor.OkCommand.Execute(null);
                    },
                    Pick(200));

                // The device of channel 200 offers exactly these two inputs, in this order.
                Assert.Equal(new[] { "Input 1", "Input 2" }, inputs);
                // System events are skipped, leaving the new event as the only match.
                var stored = Stored<CentralServer.Event>(CSObjectTypes.Event).Single(x => !x.IsSystemObject);
                Assert.Equal(EventTypes.DigitalInputEvent, stored.EventType);
                Assert.Equal(200, stored.SourceId);
            });
        }

        /// <summary>The events table names each event's source (the entity set it reads holds the resource rows).</summary>
        [Fact]
        public void TheEventsTableNamesTheSourceOfEachEvent()
        {
            TableViewTests.WithView(() =>
            {
                // Created in the factory, before the table loads. The licence passed carries the
                // EventNotificationRules feature.
                Create(new CentralServer.Event { Id = -1, Title = "Door input", EventType = EventTypes.DigitalInputEvent, SourceId = 200 });
                return new EventsTableView();
            }, (view, model) => Assert.Equal("Entrance", Rows<EventsTableItem>(view).Single(x => !x.Resource.IsSystemObject).Source.Title),
            new License { Type = LicenseTypes.Free, FeatureFlags = LicenseFeatures.EventNotificationRules });
        }

        /// <summary>
        /// A condition whose server, an event or a rule whose source channel was deleted since keeps its row, and its
        /// table loads without an error.
        /// </summary>
        [Theory]
        [InlineData(typeof(Garvanex.Shell.Views.TableViews.EventsActions.EventConditions.EventConditionsTableView))]
        [InlineData(typeof(EventsTableView))]
        [InlineData(typeof(Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules.EventActionRulesTableView))]
        public void AnEventsActionsTableKeepsTheRowOfADeletedResource(Type viewType)
        {
            TableViewTests.WithView(() =>
            {
                var request = new UpdateRequest();
                // Four objects go in one request: a server "Branch", a condition whose ServerId is
                // the -1 given to Branch in the same request, an event on channel 200, and a rule
                // on channel 200.
                foreach (var csObject in new CsObject[] { new Server { Id = -1, Title = "Branch" }, new EventCondition { Id = -2, Title = "Night", ServerId = -1 },
                    new CentralServer.Event { Id = -3, Title = "Door input", EventType = EventTypes.DigitalInputEvent, SourceId = 200 },
                    new EventActionRule { ServerId = 1, SourceId = 200, EventId = 50, Enabled = true } })
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Create, csObject));
                Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);
                request = new UpdateRequest();
                // The second request deletes Branch, device 100 and channel 200, so each table's
                // own object refers to a deleted resource.
                foreach (var csObject in new CsObject[] { Stored<Server>(CSObjectTypes.Server).Single(x => x.Title == "Branch"), new Device { Id = 100 }, new DeviceChannel { Id = 200 } })
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, csObject));
                Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);
                // The view is built after both requests, so it loads the state left by the
                // deletions.
                return (Control)Activator.CreateInstance(viewType);
            }, (view, model) => Assert.Single(Rows<VersionableCsObjectTableItem>(view), x => !(x.CsObject is IResource && ((IResource)x.CsObject).IsSystemObject)),
            new License { Type = LicenseTypes.Free, FeatureFlags = LicenseFeatures.EventNotificationRules });
        }

        /// <summary>A PTZ-preset action on a channel opens in the action editor on its page, which offers the camera's presets.</summary>
        [Fact]
        public void APtzPresetActionOffersThePresetsOfItsChannel()
        {
            // The action is stored before its editor opens, so the editor loads the presets of its
            // target, channel 200.
            InSession(() =>
            {
                Create(new CentralServer.Action { Id = -1, Title = "To the door", ActionType = ActionTypes.ActivatePTZPreset, TargetId = 200 });
                var action = Stored<CentralServer.Action>(CSObjectTypes.Action).Single(x => !x.IsSystemObject);
                string[] presets = null;
                WithDialogs(() => action.EditCSObject(), form =>
                {
                    var editor = Editor(form);
                    var page = (ActivatePtzPresetActionDetailViewModel)editor.PageViewModelInfos[PageViewType.ActivatePtzPresetAction].ViewModel;
                    // Presets load asynchronously after the editor opens, so the message loop is
                    // pumped until any appear.
                    PumpUntil(() => page.PtzPresets.Any(), "the channel's presets");
                    presets = page.PtzPresets.Select(x => x.Text).ToArray();
                    editor.CancelCommand.Execute(null);
                });

                // Exactly these three presets, in this order, are offered for channel 200.
                Assert.Equal(new[] { "Door", "Car park", "Reception" }, presets);
            });
        }

        /// <summary>
        /// A PTZ-preset action whose camera is changed again while the presets of the previous one are still
        /// loading offers the presets of the camera chosen last; clearing the preset clears its title.
        /// </summary>
        [Fact]
        public void APtzPresetActionOffersThePresetsOfTheCameraChosenLast()
        {
            InSession(() =>
            {
                Create(new CentralServer.Action { Id = -1, Title = "To the door", ActionType = ActionTypes.ActivatePTZPreset, TargetId = 200 });
                var action = Stored<CentralServer.Action>(CSObjectTypes.Action).Single(x => !x.IsSystemObject);
                string[] presets = null;
                string title = null;
                WithDialogs(() => action.EditCSObject(), form =>
                {
                    var page = (ActivatePtzPresetActionDetailViewModel)Editor(form).PageViewModelInfos[PageViewType.ActivatePtzPresetAction].ViewModel;
                    PumpUntil(() => page.PtzPresets.Any(), "the channel's presets");
                    // The first target is kept so it can be chosen again after the switch.
                    var entrance = page.Target;
                    var received = 0;
                    // Counts results the page receives after this point. The wait further down
                    // needs at least one.
                    page.DataReceived += (s, e) => received++;
                    page.Target = Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(201);
                    // The load for Yard 1 ends on its worker; its result waits for the UI thread.
                    Thread.Sleep(300);
                    // The first camera is chosen again while Yard 1's result still waits for the
                    // UI thread.
                    page.Target = entrance;
                    PumpUntil(() => received > 0, "the presets of the camera chosen last");
                    // The presets read after the switch back must be channel 200's three presets.
                    presets = page.PtzPresets.Select(x => x.Text).ToArray();
                    // Clearing the chosen preset must also clear its title to an empty string.
                    page.PtzPresetId = null;
                    title = page.PtzPresetTitle;
                    Editor(form).CancelCommand.Execute(null);
                });

                Assert.Equal(new[] { "Door", "Car park", "Reception" }, presets);
                Assert.Equal("", title);
            });
        }

        /// <summary>A new external-service group made inside a group (the table's New group there) opens its editor.</summary>
        [Fact]
        public void ANewExternalServiceGroupInsideAGroupOpensItsEditor()
        {
            InSession(() =>
            {
                // The group that becomes the parent of the new one; it is the only
                // external-service group stored.
                Create(new ExternalServiceGroup { Id = -1, Title = "Site services" });
                var parent = Stored<ExternalServiceGroup>(CSObjectTypes.ExternalServiceGroup).Single();
                var shown = false;
                // A ResourceContext with ParentGroup set starts the new group inside that parent.
                WithDialogs(() => Utils.CreateResource<ExternalServiceGroup>(new ResourceContext { ParentGroup = parent }), form =>
                {
                    shown = true;
                    Editor(form).CancelCommand.Execute(null);
                });
                Assert.True(shown);
            });
        }

        /// <summary>The LDAP group editor's picker lists the directory's groups; the one chosen names the new group.</summary>
        [Fact]
        public void TheLdapGroupPickerListsTheDirectoryGroups()
        {
            InSession(() =>
            {
                string[] offered = null;
                string title = null;
                // Two dialogs in order: the LDAP group editor, then the group picker its
                // SelectLdapGroupCommand opens.
                WithDialogs(() => Utils.CreateResource<UserGroupLdap>(new ResourceContext()),
                    form =>
                    {
                        var editor = Editor(form);
                        var page = (LdapGroupDetailViewModel)editor.PageViewModelInfos[PageViewType.Details].ViewModel;
                        page.SelectLdapGroupCommand.Execute(null);
                        // Title is null until a group is chosen, so the loop waits for the
                        // picker's answer to reach the page.
                        PumpUntil(() => page.Title != null, "the chosen group");
                        title = page.Title;
                        editor.CancelCommand.Execute(null);
                    },
                    form =>
                    {
                        var picker = QuickSetupJobTests.Find<ExternalUserGroupGridSelectorView>(form).ViewModel;
                        offered = picker.Items.Select(x => x.Title).ToArray();
                        // The first group offered, "Security staff", is chosen; the page then
                        // titles the group with that group's full distinguished name.
                        picker.Current = picker.Items.First();
                        picker.OkCommand.Execute(null);
                    });

                Assert.Equal(new[] { "Security staff", "Reception" }, offered);
                Assert.Equal("CN=Security staff,OU=Groups,DC=example,DC=org", title);
            });
        }

        /// <summary>
        /// An LDAP group that another user deletes while its editor is open: the Members page's refresh, and opening
        /// the editor again as a table's Edit does, report the server's object-not-found error.
        /// </summary>
        [Fact]
        public void AnLdapGroupDeletedByAnotherUserIsReportedMissingOnRefreshAndEdit()
        {
            InSession(() =>
            {
                // An existing LDAP group is created first, titled by its distinguished name.
                Create(new UserGroupLdap { Id = -1, Title = "CN=Reception,OU=Groups,DC=example,DC=org" });
                var group = Globals.CurrentSession.DataReader.GetData<UserGroupLdap>().Values.Single();
                Exception refreshed = null;
                WithDialogs(() => Utils.EditCSObject(group), form =>
                {
                    var editor = Editor(form);
                    // The group is deleted through a second connection while this editor is still
                    // open.
                    DeleteAsAnotherUser(group);
                    var members = (IRefreshCommandProvider)editor.PageViewModelInfos[PageViewType.ReadonlyMembers].ViewModel;
                    // Record.Exception captures the refresh's error for the check below; uncaught,
                    // WithDialogs would report it as a dialog failure.
                    refreshed = Record.Exception(() => members.RefreshCommand.Execute(null));
                    editor.CancelCommand.Execute(null);
                });

                Assert.Equal(CSException.ObjectNotFound, Assert.IsType<CSException>(refreshed).ErrorCode);
                // Opening the editor again fails before any dialog shows, with the same
                // ObjectNotFound code.
                Assert.Equal(CSException.ObjectNotFound, Assert.Throws<CSException>(() => Utils.EditCSObject(group)).ErrorCode);
            });
        }

        /// <summary>
        /// The users' audit journal, after its filter dialog's OK (an open period, every resource offered while an
        /// event exists): the logins, the refused login, the password change and the log-off are listed.
        /// </summary>
        [Fact]
        public void TheUsersJournalListsLoginsRefusedLoginsPasswordChangesAndLogOffs()
        {
            TableViewTests.WithView(() =>
            {
                Create(new CentralServer.Event { Id = -1, Title = "Door input", EventType = EventTypes.DigitalInputEvent, SourceId = 200 });
                // A login with a wrong password that is closed at once leaves the refused-login
                // entry in the journal.
                using (StandInServer.Connect("localhost", "admin", "wrong")) { }
                // Logs in as the operator, changes the password through the console's own dialog
                // view model, then closes the connection when the block ends.
                using (var operatorConnection = StandInServer.Connect("localhost", "operator", "Operator1"))
                {
                    var change = new Garvanex.Shell.Views.PasswordChange.ChangePasswordDialogViewModel(operatorConnection.Modules.Client);
                    change.OldPassword = "Operator1";
                    change.NewPassword1 = change.NewPassword2 = "Newpass42";
                    change.OkCommand.Execute(null);
                }
                return new AuditJournalUsersTableView();
            }, (view, model) =>
            {
                var viewModel = (AuditJournalUsersTableViewModel)model;
                var define = viewModel.Actions.Single(x => x.Text == Resources.AuditJournalTableViewModel_Action_DefineFilter);
                var reloaded = false;
                // Subscribed before the filter dialog opens, so the Reset that marks the journal's
                // reload cannot be missed; |= keeps the flag set once seen.
                viewModel.Items.ListChanged += (s, e) => reloaded |= e.ListChangedType == System.ComponentModel.ListChangedType.Reset;
                WithDialogs(() => define.Execute(null), form =>
                {
                    var filter = Editor(form);
                    // The resources page is visited before OK, as the summary's "every resource
                    // offered" describes.
                    filter.ActiveViewType = PageViewType.FilterSelectResources;
                    Application.DoEvents();
                    filter.OkCommand.Execute(null);
                });
                PumpUntil(() => reloaded, "the journal read with the dialog's filter");

                var events = viewModel.Items.Select(x => x.AuditRecord.Event).ToList();
                Assert.Contains(CentralServer.Audit.EventType.UserLoggedIn, events);
                Assert.Contains(CentralServer.Audit.EventType.LoginFailed, events);
                Assert.Contains(CentralServer.Audit.EventType.PasswordChanged, events);
                Assert.Contains(CentralServer.Audit.EventType.UserLoggedOut, events);
                // Every listed entry must be of the AccessControl class.
                Assert.All(viewModel.Items, x => Assert.Equal(CentralServer.Audit.EventClass.AccessControl, x.AuditRecord.Class));
            });
        }

        /// <summary>The audit filter's period "from the first time" starts at the journal's oldest entry.</summary>
        [Fact]
        public void TheAuditFilterPeriodStartsAtTheOldestEntry()
        {
            TableViewTests.WithView(() =>
            {
                Thread.Sleep(50);
                using (StandInServer.Connect("localhost", "admin", "wrong")) { }
                return new AuditJournalUsersTableView();
            }, (view, model) =>
            {
                var viewModel = (AuditJournalUsersTableViewModel)model;
                var from = default(DateTime);
                WithDialogs(() => viewModel.Actions.Single(x => x.Text == Resources.AuditJournalTableViewModel_Action_DefineFilter).Execute(null), form =>
                {
                    var filter = Editor(form);
                    // The period page is read without being visited and the dialog is cancelled,
                    // so only the default From is checked.
                    from = ((FilterPeriodPageViewModel)filter.PageViewModelInfos[PageViewType.FilterSetPeriod].ViewModel).From;
                    filter.CancelCommand.Execute(null);
                });
                // From must equal the earliest timestamp among the journal's rows.
                Assert.Equal(viewModel.Items.Min(x => x.DateTime), from);
            });
        }

        /// <summary>The seeded network opens in its editor, passes its page's rules and is saved with a new name.</summary>
        [Fact]
        public void TheSeedNetworkIsEditedAndSaved()
        {
            InSession(() =>
            {
                var network = Stored<CentralServer.Network>(CSObjectTypes.Network).Single();
                // The editor's view model is built directly, without a dialog. Only the Details
                // page is given, and pages must be initialised before LoadObject.
                var viewModel = new NetworkViewModel();
                var page = new NetworkDetailViewModel();
                viewModel.InitializePages(new Dictionary<PageViewType, IGarvanexPageViewModel> { { PageViewType.Details, page } });
                viewModel.LoadObject(network);

                page.Title = "Office network";
                // ApplyChanges(false) has to return true, meaning the page's rules passed and the
                // network was stored.
                Assert.True(viewModel.ApplyChanges(false));
                Assert.Equal("Office network", Stored<CentralServer.Network>(CSObjectTypes.Network).Single().Title);
            });
        }

        /// <summary>The servers' monitoring table shows the local server process's working set (a few MB, not TB).</summary>
        [Fact]
        public void TheServerMonitorShowsTheProcessMemory()
        {
            TableViewTests.WithView(() => new ServersTableView(), (view, model) =>
            {
                // Only the local server is listed.
                var local = Rows<ServersResourceTableItem>(view).Single();
                long workingSet;
                using (var process = Process.GetCurrentProcess())
                    workingSet = process.WorkingSet64;
                // A factor of 4 either way is allowed. For example, a 200 MB working set accepts
                // 50–800 MB, while the same value read in the wrong unit falls far outside that
                // range.
                Assert.InRange(local.PerformanceData.ProcessMemoryWorkingSet.Value, workingSet / 4, workingSet * 4);
            });
        }

        /// <summary>The archive statistics list each recorded channel; its entry dialog lists the recorded streams.</summary>
        [Fact]
        public void TheArchiveStatisticsListTheRecordedChannelsAndTheirStreams()
        {
            TableViewTests.WithView(() => new ArchiveStatsTableView(), (view, model) =>
            {
                var rows = Rows<ArchiveStatsTableItem>(view).ToList();
                // Channel titles are sorted before comparing, so the rows' display order does not
                // matter.
                Assert.Equal(new[] { "Entrance", "Yard 1" }, rows.Select(x => x.ChannelTitle).OrderBy(x => x));
                var entrance = rows.Single(x => x.ChannelTitle == "Entrance");
                Assert.Equal(2 * 1209600, entrance.SampleCount);

                var viewModel = (ArchiveStatsTableViewModel)model;
                // Both Current and the selection point at Entrance, so the View action opens that
                // entry.
                viewModel.Current = entrance;
                viewModel.SetSelectedItems(new[] { entrance });
                // The View action is found by its Tag, not by its text.
                var show = viewModel.Actions.Single(x => (string)x.Tag == "View");
                int streams = 0;
                WithDialogs(() => show.Execute(null), form =>
                {
                    // The entry dialog's grid must list two recorded streams; the dialog is then
                    // closed directly.
                    streams = Rows<ArchiveStatsEntryGridItem>(form).Count();
                    form.Close();
                });
                Assert.Equal(2, streams);
            });
        }

        /// <summary>The storages' monitoring table names the server's recording storage.</summary>
        [Fact]
        public void TheStoragesMonitorNamesTheRecordingStorage()
        {
            TableViewTests.WithView(() => new StoragesTableView(), (view, model) =>
                Assert.Equal(new[] { Stored<ServerStorage>(CSObjectTypes.ServerStorage).Single().Title }, Rows<StoragesTableItem>(view).Select(x => x.Title)));
        }

        /// <summary>The tracks' monitoring table lists the recorded streams of the channels that record, in their storage.</summary>
        [Fact]
        public void TheTracksMonitorListsTheStreamsOfTheRecordingChannels()
        {
            TableViewTests.WithView(() => new TracksTableView(), (view, model) =>
            {
                var rows = Rows<TracksTableItem>(view).ToList();
                // Each row is keyed as "channel id stream type" and the keys are sorted: channel
                // 200 records two streams, channel 201 one.
                Assert.Equal(new[] { "200 MainStream", "200 SubStream", "201 MainStream" }, rows.Select(x => x.ChannelId + " " + x.RecordingStreamType).OrderBy(x => x));
                // All tracks must lie in the server's single recording storage.
                Assert.All(rows, x => Assert.Equal(Stored<ServerStorage>(CSObjectTypes.ServerStorage).Single().Id, x.RecordingStorageId));
            });
        }

        /// <summary>The seed camera's motion-detector page shows its mode among the modes it offers.</summary>
        [Fact]
        public void TheEntranceMotionDetectorModeIsOfferedByItsPage()
        {
            InSession(() =>
            {
                var offered = false;
                WithDialogs(() => Stored<DeviceChannel>(CSObjectTypes.DeviceChannel).Single(x => x.Id == 200).EditCSObject(), form =>
                {
                    var editor = Editor(form);
                    // Switching to the motion-detector page and pumping messages lets it load its
                    // mode and offered modes before they are compared.
                    editor.ActiveViewType = PageViewType.MotionDetector;
                    Application.DoEvents();
                    var page = (MotionDetectorDetailViewModel)editor.PageViewModelInfos[PageViewType.MotionDetector].ViewModel;
                    offered = page.ApplicableModes.Any(x => Equals(x.Key, page.Mode));
                    editor.CancelCommand.Execute(null);
                });
                Assert.True(offered);
            });
        }

        /// <summary>
        /// The server search reports the configured servers on this machine that the configuration does not hold
        /// (one set up in another data folder beside this server's, as the wizards program's setup leaves a newly
        /// seeded, already configured folder: new name and port), not this server itself; OK adds it with its
        /// connection.
        /// </summary>
        [Fact]
        public void TheServerSearchFindsAnotherServerOnThisMachineAndAddsIt()
        {
            // A fresh temporary folder holds both server data folders and is removed at the end.
            var parent = Path.Combine(Path.GetTempPath(), "cynotec-server-search-" + Guid.NewGuid().ToString("N"));
            // The global host is saved here and restored in finally, so later tests use the
            // default host again.
            var previous = CentralServerHost.Default;
            try
            {
                CentralServerHost.Default = new CentralServerHost(Path.Combine(parent, "branch"), CentralServerHost.DefaultSeedFile);
                // Name and port are set while CentralServerHost.Default is the branch host, giving
                // that folder a name and port of its own.
                InformationHelper.SetServerName("Branch server");
                InformationHelper.SetServerPort(60600);
                // The host for this session then moves to a sibling "main" folder, beside the
                // branch one.
                CentralServerHost.Default = new CentralServerHost(Path.Combine(parent, "main"), CentralServerHost.DefaultSeedFile);
                using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
                {
                    Globals.StartSession(connection);
                    try
                    {
                        ServerAutoDiscoveryViewModel search = null;
                        WithDialogs(() => Utils.PerformServerSearch(), form =>
                        {
                            search = QuickSetupJobTests.Find<ServerAutoDiscoveryView>(form).ViewModel;
                            search.StartScanCommand.Execute(null);
                            // Waits for the first found server. The half-second pause and message
                            // pump that follow let any further answers be listed too, so the
                            // Single below would fail on a duplicate or on this server itself.
                            PumpUntil(() => search.FoundServers.Count > 0, "a found server");
                            Thread.Sleep(500);
                            Application.DoEvents();
                            // The scan is cancelled before OK, so OK adds what has been found so
                            // far.
                            search.CancelScanCommand.Execute(null);
                            search.OkCommand.Execute(null);
                        });

                        // The found server's key links it to the server OK added and to that
                        // server's connection.
                        var found = search.FoundServers.Single().Server.Key;
                        var added = Stored<Server>(CSObjectTypes.Server).Single(x => x.Key == found);
                        var connectionOfAdded = Stored<Connection>(CSObjectTypes.Connection).Single(x => x.ResourceId == added.Id);
                        // The added connection carries the port given to the branch server
                        // earlier.
                        Assert.Equal(60600, connectionOfAdded.CynotecPort);
                    }
                    finally
                    {
                        Globals.CurrentSession.Dispose();
                    }
                }
            }
            finally
            {
                CentralServerHost.Default = previous;
                // An IOException on cleanup is ignored, so it never hides the test's own result.
                try { Directory.Delete(parent, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// The device search on an address range where one address answers lists that device once; saved with a
        /// model, its channel records with the built-in continuous recording configuration.
        /// </summary>
        [Fact]
        public void TheDeviceSearchListsAFoundDeviceOnceAndSavesItWithContinuousRecording()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var first = IPAddress.Loopback.GetAddressBytes();
                var second = (byte[])first.Clone();
                second[3]++;
                InSession(() =>
                {
                    int found = 0;
                    // Three dialogs in order: the search settings, the search results, and a
                    // question afterwards that is answered Yes.
                    WithDialogs(() => Utils.PerformDeviceAutodiscovery(),
                        form =>
                        {
                            var find = QuickSetupJobTests.Find<FindDevicesView>(form).ViewModel;
                            find.IsScanIpRange = true;
                            find.FromIp = new IPAddress(first).ToString();
                            find.ToIp = new IPAddress(second).ToString();
                            find.Ports = port.ToString();
                            find.OkCommand.Execute(null);
                        },
                        form =>
                        {
                            var discovery = QuickSetupJobTests.Find<DeviceAutoDiscoveryView>(form).ViewModel;
                            // The message loop is pumped until the search ends, so the count below
                            // is final.
                            PumpUntil(() => !discovery.IsSearching, "the end of the search");
                            found = discovery.FoundDevices.Count;
                            var device = discovery.FoundDevices.First();
                            // A model is assigned and the device selected before OK, since only
                            // selected devices are saved.
                            device.ModelId = 1;
                            device.IsSelected = true;
                            discovery.OkCommand.Execute(null);
                        },
                        form => form.DialogResult = DialogResult.Yes);

                    // The answering address must appear once even though it was scanned as part of
                    // a range.
                    Assert.Equal(1, found);
                    var stored = Stored<Device>(CSObjectTypes.Device).Single(x => x.Host == new IPAddress(first).ToString());
                    var channel = Stored<DeviceChannel>(CSObjectTypes.DeviceChannel).Single(x => x.ParentId == stored.Id);
                    // The saved channel must use the built-in continuous recording configuration.
                    Assert.Equal(SystemId.RecordingConfigContinuousRecording, channel.RecordingGroupId);
                });
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// A device search on another server that another console removes while the search settings are open
        /// cannot start: it ends as cancelled at once, and device auto-discovery returns instead of waiting in a
        /// search that never runs.
        /// </summary>
        [Fact]
        public void ADeviceSearchWhoseServerCannotBeReachedEndsAsCancelled()
        {
            DialogLayoutTests.WithSession(() =>
            {
                var branch = AddBranchServer();
                DeviceAutoDiscoveryResult result = null;
                // Only two dialogs are scripted: the settings, and the server picker opened from
                // them. A results dialog showing afterwards would be cancelled and fail the test.
                WithDialogs(() => result = Utils.PerformDeviceAutodiscovery(), SearchOnRemovedServer(branch), Pick(branch.Id));

                // The search must end unsuccessfully rather than waiting.
                Assert.False(result.IsSuccess);
            }, LicenseTypes.Enterprise);
        }

        /// <summary>
        /// A second device search, started with Start after one on the console's own server, on another server that
        /// another console removes meanwhile: it ends as cancelled and leaves the console's own connection open.
        /// </summary>
        [Fact]
        public void ASecondDeviceSearchWhoseServerCannotBeReachedLeavesTheConsolesConnectionOpen()
        {
            DialogLayoutTests.WithSession(() =>
            {
                var branch = AddBranchServer();
                bool? searching = null;
                // Four dialogs in order. The first two are the settings for a search on this
                // machine and its results. The results' Start reopens the settings, which change
                // to the removed server through the picker.
                WithDialogs(() => Utils.PerformDeviceAutodiscovery(),
                    form =>
                    {
                        var find = QuickSetupJobTests.Find<FindDevicesView>(form).ViewModel;
                        find.IsScanIpRange = true;
                        find.FromIp = "127.0.0.1";
                        find.ToIp = "127.0.0.1";
                        find.OkCommand.Execute(null);
                    },
                    form =>
                    {
                        var discovery = QuickSetupJobTests.Find<DeviceAutoDiscoveryView>(form).ViewModel;
                        // The first search is allowed to end before Start begins the second one.
                        PumpUntil(() => !discovery.IsSearching, "the end of the first search");
                        discovery.StartScanCommand.Execute(null);
                        // Read right after Start returns: a search that could not start must not
                        // be running.
                        searching = discovery.IsSearching;
                        discovery.CancelCommand.Execute(null);
                    },
                    SearchOnRemovedServer(branch),
                    Pick(branch.Id));

                Assert.False(searching);
                // The console's own connection must remain open after the failed search.
                Assert.True(Globals.CurrentSession.Connection.IsConnected);
            }, LicenseTypes.Enterprise);
        }

        /// <summary>A second server in the configuration, reached on this machine.</summary>
        private static Server AddBranchServer()
        {
            // A second server with the MediaServer role.
            Create(new Server { Id = -1, Title = "Branch server", Roles = ServerRoles.MediaServer });
            var branch = Stored<Server>(CSObjectTypes.Server).Single(x => x.Title == "Branch server");
            // A connection to localhost for the new server, so the console can reach it on this
            // machine.
            Create(new Connection { Id = -1, ResourceId = branch.Id, NetworkId = 2, Address = "localhost" });
            return branch;
        }

        /// <summary>
        /// The search settings: Change server picks that server (the next dialog, see Pick), another console then
        /// removes it, and OK starts the search.
        /// </summary>
        private static Action<Form> SearchOnRemovedServer(Server server)
        {
            // ChangeServer opens the picker, which the next scripted dialog answers. The server is
            // then deleted before OK, so the search starts on a server that no longer exists.
            return form =>
            {
                var find = QuickSetupJobTests.Find<FindDevicesView>(form).ViewModel;
                find.ChangeServerCommand.Execute(null);
                DeleteAsAnotherUser(server);
                find.OkCommand.Execute(null);
            };
        }
    }
}
