/*
 * Exercises console features that depend on the kinds the central server names, each by driving
 * the console's own editors, tables and dialogs. Most tests wrap their body in InSession, which
 * starts a console session against a StandInServer. WithDialogs then scripts every dialog the
 * console shows, in the order the dialogs appear. Editor casts such a dialog to its object view
 * model, and Pick answers a resource picker. Table tests go through TableViewTests.WithView and
 * Rows, and main-window tests go through WithMainView and ShowAndCheck. Dialog actions run inside
 * the shown form, so the values they read are copied to locals and asserted only after WithDialogs
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Xunit;
using static CYNOTECConsole.Tests.DialogLayoutTests;
using static CYNOTECConsole.Tests.MultipleDevicesTests;
using static CYNOTECConsole.Tests.StandInDataTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Console jobs that rest on the kinds the central server names (actions, device capabilities, its product, object
    /// kinds), run through the console's own views against the stand-in.
    /// </summary>
    [Collection("central server")]
    public class StandInAnswersTests
    {
        /// <summary>
        /// A new digital-output action in the action editor: its "…" picks a channel as the target, the page offers the
        /// outputs of the channel's device, and OK stores the action of that kind on that channel.
        /// </summary>
        [Fact]
        public void ADigitalOutputActionTakesAChannelAndOffersTheOutputsOfItsDevice()
        {
            InSession(() =>
            {
                // Filled inside the editor dialog. It stays null if that dialog never ran, which
                // makes the final Equal fail instead of passing vacuously.
                string[] outputs = null;
                // Two dialogs are scripted in the order they appear. The action editor comes
                // first, then the resource picker its ChangeTargetCommand opens from inside it,
                // which Pick(200) answers by choosing the resource with id 200.
                WithDialogs(() => Utils.CreateResource<CentralServer.Action>(new ResourceContext()),
                    form =>
                    {
                        var editor = (ActionViewModel)Editor(form);
                        // The kind is set first, because the page looked up next is the page for
                        // that kind, reached through PageViewModelInfos by its PageViewType.
                        editor.ActionType = ActionTypes.ControlDigitalOutput;
                        var page = (ControlDigitalOutputActionDetailViewModel)editor.PageViewModelInfos[PageViewType.ControlDigitalOutputAction].ViewModel;
                        // Opens the picker dialog, which WithDialogs hands to the second scripted
                        // action.
                        page.ChangeTargetCommand.Execute(null);
                        // The device's outputs arrive some time after the target changes. The
                        // message loop is therefore pumped until any appear; PumpUntil gives up
                        // after 20 s with a TimeoutException naming what it waited for.
                        PumpUntil(() => page.Outputs.Any(), "the outputs of the channel's device");
                        outputs = page.Outputs.Select(x => x.Text).ToArray();
                        // An output has to be chosen before OK can store the action, so the first
                        // key offered is taken.
                        page.OutputId = page.Outputs.First().Key;
                        editor.OkCommand.Execute(null);
                    },
                    Pick(200));

                Assert.Equal(new[] { "Relay 1" }, outputs);
                // The server also holds system actions, so the new action is found as the only one
                // that is not a system object.
                var stored = Stored<CentralServer.Action>(CSObjectTypes.Action).Single(x => !x.IsSystemObject);
                Assert.Equal(ActionTypes.ControlDigitalOutput, stored.ActionType);
                // The target is the channel the picker chose, 200.
                Assert.Equal(200, stored.TargetId);
            });
        }

        /// <summary>An action stored by its page (under the kind the page saves) opens in the action editor on that page.</summary>
        [Fact]
        public void AnActionOpensOnThePageThatSavedIt()
        {
            // Keys are the action kinds stored, values are the pages the editor is expected to
            // open on. Values enumerate in the same order as Keys, which makes the ordered
            // comparison at the end valid.
            var pages = new Dictionary<ActionTypes, PageViewType>
            {
                { ActionTypes.DigitalOutputControl, PageViewType.ControlDigitalOutputAction },
                { ActionTypes.CreateDocumentBookmarkAuto, PageViewType.CreateBookmarkAction },
                { ActionTypes.HightlightOnMap, PageViewType.HighlightOnMapAction },
                { ActionTypes.CynotecPopupObject, PageViewType.PopupObjectAction },
                { ActionTypes.CodeSendEventToClient, PageViewType.SendEventToClientAction },
            };
            InSession(() =>
            {
                var opened = new List<PageViewType>();
                foreach (var kind in pages.Keys)
                {
                    // The action's title is the kind's name, so the stored copy can be found again
                    // on the next line.
                    Create(new CentralServer.Action { Id = -1, Title = kind.ToString(), ActionType = kind });
                    var action = Stored<CentralServer.Action>(CSObjectTypes.Action).Single(x => x.Title == kind.ToString());
                    WithDialogs(() => action.EditCSObject(), form =>
                    {
                        // The active page is read as soon as the editor is shown, before anything
                        // changes it, so it is the page the editor chose for the stored kind.
                        opened.Add(Editor(form).ActiveViewType);
                        // Cancel closes each editor without saving. Each loop pass expects exactly
                        // one dialog.
                        Editor(form).CancelCommand.Execute(null);
                    });
                }
                // Equal compares the two sequences element by element, in order.
                Assert.Equal(pages.Values, opened);
            });
        }

        /// <summary>
        /// The channels table exposes Host and Port as text ("80" here), whereas
        /// DevicesTableItem.Port is compared with the number 80.
        /// </summary>
        [Fact]
        public void TheChannelsTableShowsTheHostAndPortOfEachChannelsDevice()
        {
            TableViewTests.WithView(() => new ChannelsTableView(), (view, model) =>
            {
                var entrance = Rows<ChannelsTableItem>(view).Single(x => x.Title == "Entrance");
                Assert.Equal("localhost", entrance.Host);
                Assert.Equal("80", entrance.Port);
            });
        }

        /// <summary>The configuration page of a channel whose camera is configured in a browser offers to open it there.</summary>
        [Fact]
        public void TheChannelConfigurationPageOffersTheCamerasWebPage()
        {
            InSession(() =>
            {
                // Stays false if the editor never ran, so Assert.True fails in that case as well.
                var canOpen = false;
                WithDialogs(() => Stored<DeviceChannel>(CSObjectTypes.DeviceChannel).Single(x => x.Id == 200).EditCSObject(), form =>
                {
                    var editor = Editor(form);
                    // After switching to the configuration page, DoEvents lets the page load
                    // before its command is queried.
                    editor.ActiveViewType = PageViewType.ChannelConfiguration;
                    Application.DoEvents();
                    // Only CanExecute is asked, so no browser is started.
                    canOpen = ((ChannelConfigurationViewModel)editor.PageViewModelInfos[PageViewType.ChannelConfiguration].ViewModel).OpenDeviceInBrowserCommand.CanExecute(null);
                    editor.CancelCommand.Execute(null);
                });
                Assert.True(canOpen);
            });
        }

        /// <summary>A network camera's editor offers its Network page, which shows the camera's host.</summary>
        [Fact]
        public void ANetworkCamerasEditorShowsItsNetworkPage()
        {
            InSession(() =>
            {
                string host = null;
                WithDialogs(() => Stored<Device>(CSObjectTypes.Device).Single(x => x.Id == 100).EditCSObject(), form =>
                {
                    var editor = Editor(form);
                    // A device may have its Network page hidden. Then host stays null and the
                    // final Equal fails.
                    if (editor.PageViewModelInfos[PageViewType.DeviceNetwork].IsVisible)
                    {
                        editor.ActiveViewType = PageViewType.DeviceNetwork;
                        Application.DoEvents();
                        host = ((NetworkPageDetailViewModel)editor.PageViewModelInfos[PageViewType.DeviceNetwork].ViewModel).Host;
                    }
                    // Cancel runs in either branch, so the editor always closes and WithDialogs
                    // can return.
                    editor.CancelCommand.Execute(null);
                });
                Assert.Equal("localhost", host);
            });
        }

        /// <summary>
        /// Connected to the local central server (whose licence is the free one), About and the banner of a view the
        /// licence restricts offer Manage license.
        /// </summary>
        [Fact]
        public void AboutAndTheLicenceBannerOfferLicenceManagementOnTheCentralServer()
        {
            WithMainView(mainView =>
            {
                var form = mainView.FindForm();
                // Switching to Maps shows the licence banner, whose control is named
                // _manageLicense. DoEvents lets the view come up before the search.
                mainView.MainViewModel.ActiveViewType = Garvanex.Shell.Views.ViewType.Maps;
                Application.DoEvents();
                // Single over visible controls requires exactly one shown banner with that name.
                var banner = All(form).Single(x => x.Name == "_manageLicense" && x.Visible);
                Assert.True(banner.Enabled);

                var about = false;
                // ShowAndCheck shows the About dialog and hands it to the callback, which records
                // the Manage license button's state and then closes the dialog with OK.
                ShowAndCheck(Utils.ShowAboutDialog, (dialog, found) =>
                {
                    var manage = All(dialog).Single(x => x.Name == "_manageLicense");
                    about = manage.Visible && manage.Enabled;
                    ((IButtonControl)All(dialog).First(x => x.Name == "_ok")).PerformClick();
                });
                Assert.True(about);
            });
        }

        /// <summary>Behind the licence check (SmartCYNOTEC): the upgrade's file locations page opens its edit dialog.</summary>
        [Fact]
        public void TheUpgradesFileLocationsAreEditedOnTheCentralServer()
        {
            WithMainView(mainView =>
            {
                // The callback runs for each dialog shown. Two entries beginning "shown " are
                // expected: the upgrade dialog and the edit dialog opened from it.
                var faults = ShowAndCheck(() => mainView.MainViewModel.SystemUpgradeCommand.Execute(null), (dialog, found) =>
                {
                    // Only the upgrade dialog has SystemUpgradeView as its first control, so Edit
                    // is clicked once and the nested edit dialog is simply cancelled.
                    if (dialog.Controls[0] is Garvanex.Shell.Views.MainView.SystemUpgrade.SystemUpgradeView upgrade)
                    {
                        ((Garvanex.Shell.Views.MultiPageDialogViewModel)((IDialogView)upgrade).DialogViewModel).MultiPageViewModel.ActiveItemIndex = 1;
                        // After moving to the second page (index 1), DoEvents lets it lay out so
                        // its _edit button is visible and enabled before the search.
                        Application.DoEvents();
                        ((IButtonControl)All(dialog).Single(x => x.Name == "_edit" && x.Visible && x.Enabled)).PerformClick();
                    }
                    ((IButtonControl)All(dialog).Last(x => x.Name == "_cancelButton")).PerformClick();
                });
                Assert.Equal(2, faults.Count(x => x.StartsWith("shown ")));
            }, LicenseTypes.SmartCYNOTEC);
        }

        /// <summary>A TCP data source's editor takes the server mode its check box chooses, and OK stores the source listening.</summary>
        [Fact]
        public void ATcpDataSourceIsSetToListenByItsServerCheckBox()
        {
            InSession(() =>
            {
                // The data source starts with a TCP network config whose listen mode is not set
                // here; the check box is what has to turn it on.
                var source = new DataSource { Id = -1, Title = "Till", ServerId = 1 };
                source.SetNetworkConfig(DataSourceTypes.TCP, new DataSourceNetworkConfig { Address = "10.0.0.5", Port = 9100 });
                Create(source);
                WithDialogs(() => Stored<DataSource>(CSObjectTypes.DataSource).Single().EditCSObject(), form =>
                {
                    // The check box's CheckEdit is ticked as a user would tick it, so the editor
                    // takes the mode through the page's binding before OK.
                    All(form).OfType<Garvanex.Controls.UserControls.GarvanexCheckBox>().Single(x => x.Name == "_modeServer").CheckEdit.Checked = true;
                    ((Garvanex.Shell.Views.MultiPageDialogViewModel)((IDialogView)form.Controls[0]).DialogViewModel).OkCommand.Execute(null);
                });
                // The stored source is read back to confirm that OK saved the listening mode.
                Assert.True(Stored<DataSource>(CSObjectTypes.DataSource).Single().GetConfigAsNetwork().ListenMode);
            });
        }

        /// <summary>The event editor's navigation bar is headed with the kind's name.</summary>
        [Fact]
        public void TheEventEditorIsHeadedWithItsKind()
        {
            InSession(() =>
            {
                string[] groups = null;
                WithDialogs(() => Utils.CreateResource<CentralServer.Event>(null), form =>
                {
                    // Exactly one navigation group is expected, and its caption must be the kind's
                    // name.
                    groups = All(form).OfType<DevExpress.XtraNavBar.NavBarControl>().Single().Groups.Select(x => x.Caption).ToArray();
                    Editor(form).CancelCommand.Execute(null);
                });
                Assert.Equal(new[] { "Event" }, groups);
            });
        }
    }
}
