/*
 * Runs console jobs (device auto-discovery and the small-business quick setup's users step) as a
 * user would, then checks what the central server stored. Answer hooks DialogUtils.DialogShowing.
 * Message dialogs get Yes or OK without being shown. Every other dialog is handed to the test's
 * callback once shown, and one left open, or whose callback throws, is cancelled and fails the
 * test after the job returns. WaitFor pumps the message loop while background work runs. Field and
 * PressSpace reach private fields and key handling by reflection, and WebDevice serves one fixed
 * HTML page on a loopback port so discovery has something to find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices;
using Xunit;
using static CYNOTECConsole.Tests.DialogLayoutTests;
using Action = System.Action;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Console jobs run from their start as the user runs them: each opens the program's own dialogs,
    /// answers them as a user would and checks what the central server stored.
    /// </summary>
    [Collection("central server")]
    public class ConsoleJobsTests
    {
        /// <summary>
        /// Runs open; each dialog it shows is handed to answer once shown; a dialog answer does not close (it returns
        /// false, fails or the dialog refuses) is cancelled and reported once open returns. Message dialogs are
        /// answered Yes.
        /// </summary>
        private static List<string> Answer(Action open, Func<Form, bool> answer)
        {
            // Records, in order, "message " plus each message dialog's text and "shown " plus the
            // type of each other dialog's first control. Tests compare it with the sequence they
            // expect.
            var seen = new List<string>();
            // Only the first failure is kept (see the ?? below), so a dialog cancelled as a result
            // of an earlier failure does not hide its cause.
            Exception failure = null;
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                var form = e.Form;
                var message = form as MessageDialog;
                if (message != null)
                {
                    seen.Add("message " + message.Message);
                    // A message with only an OK button gets OK and any other message gets Yes.
                    // Cancel stops the message from being shown at all.
                    form.DialogResult = message.Buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes;
                    e.Cancel = true;
                    return;
                }
                // BeginInvoke after Shown starts the callback once the dialog's modal loop is
                // running and the form is on screen. The handler stays attached while open runs,
                // so any dialog the callback opens also comes through here.
                form.Shown += (x, y) => form.BeginInvoke((Action)(() =>
                {
                    seen.Add("shown " + form.Controls[0].GetType().Name);
                    try
                    {
                        // The answer counts only if the callback returned true and the dialog is
                        // closing, that is, a result was set or the form is already hidden. An OK
                        // the dialog refused leaves DialogResult None and the form visible, so it
                        // is reported as left open.
                        if (answer(form) && (form.DialogResult != DialogResult.None || !form.Visible)) return;
                        failure = failure ?? new Exception("left open: " + form.Controls[0].GetType().Name);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                    }
                    // Reached on false, refusal or exception. Cancel ends the modal dialog so open
                    // can return instead of waiting forever.
                    form.DialogResult = DialogResult.Cancel;
                }));
            };
            DialogUtils.DialogShowing += handler;
            try
            {
                open();
            }
            finally
            {
                // The handler is removed before any failure is thrown, so it never answers the
                // dialogs of later tests.
                DialogUtils.DialogShowing -= handler;
            }
            // The first failure becomes the inner exception, so the test reports the dialog's own
            // error.
            if (failure != null) throw new Exception("answering a dialog failed", failure);
            return seen;
        }

        /// <summary>Lets the program run until done holds (at most 30 s).</summary>
        private static void WaitFor(Func<bool> done)
        {
            // Waits at most 30 s. The final check of done turns a timeout into a test failure
            // rather than a hang.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && clock.Elapsed < TimeSpan.FromSeconds(30))
            {
                // DoEvents lets the program handle its queued window messages while the test
                // waits. The short sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, so
            // GetValue throws NullReferenceException and the test fails.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Space on the grid, as the user presses it on the focused row.</summary>
        private static void PressSpace(Control grid)
        {
            var table = All(grid).OfType<DataGridView>().First();
            // Calls the protected Control.OnKeyDown through reflection. The invoke dispatches to
            // the grid's own override and raises KeyDown, as a real key press on the focused row
            // would, without the grid needing focus.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new KeyEventArgs(Keys.Space) });
        }

        /// <summary>A device on a local port whose web page names one of the server's models (a 4-channel encoder).</summary>
        private sealed class WebDevice : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free loopback port, which Port reads back once the
            /// listener has started.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

            public WebDevice(string page)
            {
                // Listening starts in the constructor, before the test hands the port to
                // discovery, so connections that come early are queued rather than refused.
                _listener.Start();
                // Serves one connection at a time for as long as the listener runs. IsBackground
                // keeps this thread from holding the test process open.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            using (var client = _listener.AcceptTcpClient())
                            {
                                var stream = client.GetStream();
                                // With a 500 ms read timeout, a connection that sends nothing ends
                                // in IOException instead of blocking the thread. The page is still
                                // written after it.
                                stream.ReadTimeout = 500;
                                try
                                {
                                    // At most 1024 bytes of the request are read, and they are
                                    // ignored. Every request gets the same page.
                                    stream.Read(new byte[1024], 0, 1024);
                                }
                                catch (System.IO.IOException)
                                {
                                    // A plain connect (the port check) sends nothing.
                                }
                                // A bare HTTP/1.0 response with no Content-Length. Closing the
                                // client at the end of the using marks the end of the body.
                                var answer = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/html\r\n\r\n" + page);
                                try
                                {
                                    // A failed write (the client already gone) is ignored, so the
                                    // loop goes on to the next connection.
                                    stream.Write(answer, 0, answer.Length);
                                }
                                catch (System.IO.IOException)
                                {
                                }
                            }
                        }
                    }
                    catch (SocketException)
                    {
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public int Port
            {
                get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
            }

            public void Dispose()
            {
                // Stopping the listener makes the blocked AcceptTcpClient throw one of the
                // exceptions caught around the loop, so the thread ends quietly.
                _listener.Stop();
            }
        }

        /// <summary>
        /// Device auto-discovery to saved devices and channels: choosing the address range leaves the other scan
        /// choices unchecked; the device whose page names the 4-channel encoder is found as that model, Space on
        /// its row unticks and ticks it again, and OK (its recording question answered Yes) stores the device with
        /// its four channels.
        /// </summary>
        [Fact]
        public void DeviceAutoDiscoveryStoresTheRecognisedDeviceWithItsChannels()
        {
            // The page title names the model that discovery is expected to recognise.
            using (var device = new WebDevice("<html><head><title>4-channel encoder</title></head></html>"))
            {
                WithSession(() =>
                {
                    var checks = new List<bool>();
                    var ticks = new List<bool>();
                    string model = null;
                    // One callback answers both dialogs: the find-devices dialog first, then the
                    // discovery list. Any other dialog returns false and is reported as left open.
                    var seen = Answer(() => Utils.PerformDeviceAutodiscovery(), form =>
                    {
                        var find = QuickSetupJobTests.Find<FindDevicesView>(form);
                        if (find != null)
                        {
                            // The address-range box is checked. The three reads that follow record
                            // whether the other two boxes were cleared, and IsScanIpRange records
                            // whether the view model followed. Expected: true, false, false, true.
                            Field<Garvanex.Controls.UserControls.GarvanexCheckBox>(find, "_scanIpRangeRadioButton").CheckEdit.Checked = true;
                            checks.AddRange(new[] { "_scanIpRangeRadioButton", "_scanNetworkAdapterRadioButton", "_scanAttachedDevicesRadioButton" }
                                .Select(x => Field<Garvanex.Controls.UserControls.GarvanexCheckBox>(find, x).CheckEdit.Checked));
                            checks.Add(find.ViewModel.IsScanIpRange);
                            // A one-address range on loopback with only the WebDevice's port keeps
                            // the scan to this one device.
                            find.ViewModel.FromIp = "127.0.0.1";
                            find.ViewModel.ToIp = "127.0.0.1";
                            find.ViewModel.Ports = device.Port.ToString();
                            find.ViewModel.OkCommand.Execute(null);
                            return true;
                        }
                        var discovery = QuickSetupJobTests.Find<DeviceAutoDiscoveryView>(form);
                        if (discovery == null) return false;
                        var viewModel = discovery.ViewModel;
                        // The search runs while the dialog is open. WaitFor pumps until it
                        // finishes, so FoundDevices is complete before Single reads it.
                        WaitFor(() => !viewModel.IsSearching);
                        var found = viewModel.FoundDevices.Single();
                        model = found.FoundModel.Name;
                        var grid = QuickSetupJobTests.Find<Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids.FoundDevicesGridView>(form);
                        // The user picks the row, then presses Space on it.
                        Field<DevExpress.XtraGrid.Views.Grid.GridView>(grid, "_gridView").FocusedRowHandle = 0;
                        // Selection is recorded before and after each Space. Expected: ticked,
                        // then unticked, then ticked again.
                        ticks.Add(found.IsSelected);
                        PressSpace(grid);
                        ticks.Add(found.IsSelected);
                        PressSpace(grid);
                        ticks.Add(found.IsSelected);
                        // OK leads to the recording question. Answer handles it as a message
                        // dialog, answering Yes and logging the "message " entry checked below.
                        viewModel.OkCommand.Execute(null);
                        return true;
                    });

                    Assert.Equal(new[] { true, false, false, true }, checks);
                    Assert.Equal("4-channel encoder", model);
                    Assert.Equal(new[] { true, false, true }, ticks);
                    Assert.Contains(seen, x => x.StartsWith("message "));
                    // Devices and channels come back in one data request. The stored device is
                    // found by its loopback host.
                    var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes> { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
                    var stored = data.GetEntityMap<Device>().Values.Single(x => x.Host == "127.0.0.1");
                    Assert.Equal(device.Port, stored.Port);
                    // The generated title and the four channels under the device's Id show that
                    // the recognised model was applied, not only the address.
                    Assert.Equal("Generic 4-channel encoder (127.0.0.1)", stored.Title);
                    Assert.Equal(4, data.GetEntityMap<DeviceChannel>().Values.Count(x => x.ParentId == stored.Id));
                });
            }
        }

        /// <summary>The multi-page view model of a wizard dialog (user groups, users).</summary>
        private static Garvanex.Views.MultiPageViewModel Pages(Form form)
        {
            // The casts assume the dialog's first control is an IDialogView over a
            // MultiPageDialogViewModel. Any other dialog throws InvalidCastException.
            return ((Garvanex.Shell.Views.MultiPageDialogViewModel)((IDialogView)form.Controls[0]).DialogViewModel).MultiPageViewModel;
        }

        /// <summary>
        /// SmallBusiness quick setup, users step: Yes to groups opens the group dialog (both its pages show), where
        /// Day shift is made and deleted again and Night shift is made; the user dialog's membership page offers that new group, jdoe is made with a
        /// password and put in it, and OK stores the group, the user and the membership.
        /// </summary>
        [Fact]
        public void SmallBusinessUsersStepStoresANewGroupAndItsNewMember()
        {
            WithSession(() =>
            {
                // The relation rules the console's start reads (they say which groups a user may join).
                Garvanex.Shell.Data.ServerModelHelpers.RelationTypes = Globals.CurrentSession.DataManager.Do(x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
                // A new wizard. Its second step, the users step, is run on its own.
                var wizard = new Garvanex.Shell.Views.Wizards.InitialSetup.SmallBusinessWizardViewModel();
                var offered = new List<string>();
                // One callback serves both dialogs the step opens. A first page of type
                // UserGroupDetailPageViewModel marks the group dialog, and anything else is taken
                // as the user dialog. The step's opening question is a message dialog and is
                // answered Yes.
                var seen = Answer(() => wizard.Steps.ElementAt(1).Run(), form =>
                {
                    var pages = Pages(form);
                    var groupPage = pages.Pages[0] as Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups.UserGroupDetailPageViewModel;
                    if (groupPage != null)
                    {
                        // A group made by mistake goes again with the dialog's Delete button.
                        groupPage.EditorViewModel.Name = "Day shift";
                        // Apply makes Day shift the current group so the Delete click below
                        // removes it. CreateCommand then starts a fresh entry for Night shift.
                        groupPage.EditorViewModel.ApplyCommand.Execute(null);
                        ((IButtonControl)All(form).Single(x => x.Name == "_delete")).PerformClick();
                        groupPage.CreateCommand.Execute(null);
                        groupPage.EditorViewModel.Name = "Night shift";
                        groupPage.EditorViewModel.ApplyCommand.Execute(null);
                        // The permissions page shows too.
                        pages.ActiveItemIndex = 1;
                        // Lets the newly active page load before OK is clicked.
                        Application.DoEvents();
                        ((IButtonControl)All(form).Last(x => x.Name == "_okButton")).PerformClick();
                        return true;
                    }
                    // Not the group dialog, so this is taken as the user dialog. Any other dialog
                    // makes the cast throw, which Answer reports.
                    var userPage = (Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserDetailPageViewModel)pages.Pages[0];
                    userPage.EditorViewModel.Login = "jdoe";
                    // IsSetPassword with two equal passwords lets Apply accept jdoe as the
                    // dialog's user.
                    userPage.EditorViewModel.IsSetPassword = true;
                    userPage.EditorViewModel.Password = "Secret-123";
                    userPage.EditorViewModel.Password2 = "Secret-123";
                    userPage.EditorViewModel.ApplyCommand.Execute(null);
                    pages.ActiveItemIndex = 1;
                    Application.DoEvents();
                    var membership = ((Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserRelationsPageViewModel)pages.Pages[1]);
                    // Single: jdoe is the only user listed, so he is made current before the
                    // groups he may join are read.
                    membership.ListViewModel.Current = membership.ListViewModel.ItemsSource.Cast<Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserTableItem>().Single();
                    var groups = membership.RelationsViewModel.Resources;
                    offered.AddRange(groups.Select(x => x.Title));
                    // SelectRight takes indices into Resources. Night shift's index is selected,
                    // and AddCommand adds it to jdoe's groups.
                    membership.RelationsViewModel.SelectRight(new List<int> { groups.IndexOf(groups.Single(x => x.Title == "Night shift")) });
                    membership.RelationsViewModel.AddCommand.Execute(null);
                    ((IButtonControl)All(form).Last(x => x.Name == "_okButton")).PerformClick();
                    return true;
                });

                // The exact order is the step's question, then the group dialog, then the user
                // dialog. Any extra dialog makes this fail.
                Assert.Equal(new[] { "message " + Garvanex.Shell.Properties.Resources.SmallBusinessWizardViewModel_ExecuteUsersStep_Question, "shown UserGroupWizardView", "shown UserWizardView" }, seen);
                Assert.Contains("Night shift", offered);
                Assert.True(wizard.Steps.ElementAt(1).IsCompleted);
                var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes> { CSObjectTypes.User, CSObjectTypes.UserGroup, CSObjectTypes.Relation });
                Assert.DoesNotContain(data.GetEntityMap<UserGroup>().Values, x => x.Title == "Day shift");
                var group = data.GetEntityMap<UserGroup>().Values.Single(x => x.Title == "Night shift");
                var user = data.GetEntityMap<User>().Values.Single(x => x.Title == "jdoe");
                // The membership is stored as a Relation with the group as parent and the user as
                // child.
                Assert.Contains(data.GetEntityMap<Relation>().Values, x => x.ParentId == group.Id && x.ChildId == user.Id);
            });
        }

        /// <summary>
        /// SmallBusiness quick setup, users step: on the permissions pages of the group and of the user dialog, a verb
        /// ticked for Day shift (jdoe) is not shown ticked for Night shift (asmith) on the same resource, and OK
        /// stores it for Day shift and jdoe only.
        /// </summary>
        [Fact]
        public void SmallBusinessUsersStepShowsTheTicksOfTheCurrentRecipientOnly()
        {
            WithSession(() =>
            {
                Garvanex.Shell.Data.ServerModelHelpers.RelationTypes = Globals.CurrentSession.DataManager.Do(x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
                var wizard = new Garvanex.Shell.Views.Wizards.InitialSetup.SmallBusinessWizardViewModel();
                var shown = new List<int>();
                // The same two dialogs as above. Each dialog makes two entries, Day shift (or
                // jdoe) first.
                Answer(() => wizard.Steps.ElementAt(1).Run(), form =>
                {
                    var pages = Pages(form);
                    var groupPage = pages.Pages[0] as Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups.UserGroupDetailPageViewModel;
                    foreach (var name in new[] { "Day shift", "Night shift" })
                    {
                        if (groupPage != null)
                        {
                            groupPage.EditorViewModel.Name = name;
                            groupPage.EditorViewModel.ApplyCommand.Execute(null);
                            // CreateCommand follows only the first name, so the second name goes
                            // into a new entry.
                            if (name == "Day shift") groupPage.CreateCommand.Execute(null);
                            continue;
                        }
                        var userPage = (Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserDetailPageViewModel)pages.Pages[0];
                        userPage.EditorViewModel.Login = name == "Day shift" ? "jdoe" : "asmith";
                        userPage.EditorViewModel.IsSetPassword = true;
                        userPage.EditorViewModel.Password = "Secret-123";
                        userPage.EditorViewModel.Password2 = "Secret-123";
                        userPage.EditorViewModel.ApplyCommand.Execute(null);
                        if (name == "Day shift") userPage.CreateCommand.Execute(null);
                    }
                    // The permissions page is page 1 in the group dialog and page 2 in the user
                    // dialog.
                    pages.ActiveItemIndex = groupPage != null ? 1 : 2;
                    Application.DoEvents();
                    var groups = pages.Pages[1] as Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups.UserGroupResourcesPageViewModel;
                    var users = groups == null ? (Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserResourcesPageViewModel)pages.Pages[2] : null;
                    // Makes item i of the page's list current. Item 0 is Day shift or jdoe and
                    // item 1 is Night shift or asmith, in the order they were made.
                    Action<int> select = i =>
                    {
                        if (groups != null) groups.ListViewModel.Current = groups.ListViewModel.ItemsSource.Cast<Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups.UserGroupTableItem>().ElementAt(i);
                        else users.ListViewModel.Current = users.ListViewModel.ItemsSource.Cast<Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserTableItem>().ElementAt(i);
                    };
                    var permissions = groups != null ? (Garvanex.Shell.Views.DetailViews.Shared.Permissions.IPermissionsViewModel)groups.ResourcesViewModel : users.ResourcesViewModel;
                    select(0);
                    // The first verb is ticked for item 0. After moving to item 1, the number of
                    // ticked verbs is recorded, and 0 is expected in both dialogs.
                    permissions.SelectedVerbs.Add(permissions.Verbs[0]);
                    select(1);
                    shown.Add(permissions.SelectedVerbs.Count);
                    ((IButtonControl)All(form).Last(x => x.Name == "_okButton")).PerformClick();
                    return true;
                });

                Assert.Equal(new[] { 0, 0 }, shown);
                var data = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes> { CSObjectTypes.User, CSObjectTypes.UserGroup, CSObjectTypes.Permission });
                // The recipients are the two groups (titles ending in " shift") and the two users.
                // granted lists the recipient of every permission given to one of them.
                var recipientIds = data.GetEntityMap<UserGroup>().Values.Where(x => x.Title.EndsWith(" shift")).Select(x => x.Id)
                    .Concat(data.GetEntityMap<User>().Values.Where(x => x.Title == "jdoe" || x.Title == "asmith").Select(x => x.Id)).ToList();
                var granted = data.GetEntityMap<Permission>().Values.Where(x => recipientIds.Contains(x.RecipientId)).Select(x => x.RecipientId).ToList();
                // Both sides are sorted, so this passes only with exactly one permission for Day
                // shift and one for jdoe, in any order.
                Assert.Equal(new[] { data.GetEntityMap<UserGroup>().Values.Single(x => x.Title == "Day shift").Id, data.GetEntityMap<User>().Values.Single(x => x.Title == "jdoe").Id }.OrderBy(x => x), granted.OrderBy(x => x));
            });
        }

        /// <summary>
        /// SmallBusiness quick setup, users step: jdoe is stored, then New and asmith with its password typed into both
        /// password boxes (as a user types, at the end of what a box holds): OK stores both users.
        /// </summary>
        [Fact]
        public void SmallBusinessUsersStepStoresTheNextUserWithBothPasswordBoxesTyped()
        {
            WithSession(() =>
            {
                Garvanex.Shell.Data.ServerModelHelpers.RelationTypes = Globals.CurrentSession.DataManager.Do(x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
                var wizard = new Garvanex.Shell.Views.Wizards.InitialSetup.SmallBusinessWizardViewModel();
                Answer(() => wizard.Steps.ElementAt(1).Run(), form =>
                {
                    var userPage = Pages(form).Pages[0] as Garvanex.Shell.Views.Wizards.InitialSetup.Users.UserDetailPageViewModel;
                    if (userPage != null)
                    {
                        // The control named _password holds both password boxes. AppendText puts
                        // text at the end of what each MaskBox holds, as typing does.
                        var box = (Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2)All(form).Single(x => x.Name == "_password");
                        foreach (var login in new[] { "jdoe", "asmith" })
                        {
                            userPage.EditorViewModel.Login = login;
                            // Both boxes get the same text, so each user's two passwords match.
                            box.TextEdit.MaskBox.AppendText(login + "-Pass1");
                            box.TextEdit2.MaskBox.AppendText(login + "-Pass1");
                            userPage.EditorViewModel.ApplyCommand.Execute(null);
                            // CreateCommand follows jdoe only, so asmith is entered as a second
                            // user.
                            if (login == "jdoe") userPage.CreateCommand.Execute(null);
                        }
                    }
                    ((IButtonControl)All(form).Last(x => x.Name == "_okButton")).PerformClick();
                    // Returns true for either dialog. If the group dialog appears, it only gets
                    // its OK.
                    return true;
                });
                // Both logins being stored shows that asmith's typed passwords were accepted after
                // jdoe's.
                var users = Globals.CurrentSession.DataReader.GetData(new List<CSObjectTypes> { CSObjectTypes.User }).GetEntityMap<User>().Values;
                Assert.Contains(users, x => x.Title == "jdoe");
                Assert.Contains(users, x => x.Title == "asmith");
            });
        }
    }
}
