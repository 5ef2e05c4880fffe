/*
 * Smoke-tests the console's wizard dialogs by opening each one in a session on a StandInServer and
 * cancelling it as soon as it appears. ShowAndCancel connects, starts the global session and
 * subscribes to DialogUtils.DialogShowing, so every form about to show gets a Shown hook that
 * records its title and queues a Cancel. It then runs the opening action, unsubscribes and
 * disposes the session. Tests check how many titles were recorded and what the opening call
 * returned once cancelled, while one test seeds actions through the StandInDataTests helpers and
 * reads the configurator's rows before closing it. Globals and the DialogShowing event are static
 * state shared by every test, so the class joins the "central server" collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Xunit;
using Action = System.Action;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The wizards' dialogs as the console opens them, shown for real (under Xvfb) against the stand-in and
    /// closed again by the user: each one loads, binds and lays out without failing.
    /// </summary>
    [Collection("central server")]
    public class WizardDialogsSmokeTests
    {
        /// <summary>Runs open (which shows one or more dialogs); each dialog is closed with Cancel once shown.</summary>
        private static string[] ShowAndCancel(Action open)
        {
            // The server and connection live only for this call. The session is started on the
            // connection before open runs, because the dialogs and the tests' lambdas read
            // Globals.CurrentSession.
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                var shown = new System.Collections.Generic.List<string>();
                // A Shown hook is added for each form as DialogShowing fires, so dialogs opened
                // from inside another dialog are caught too, each with its own hook.
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    var form = e.Form;
                    form.Shown += (x, y) =>
                    {
                        shown.Add(form.Text);
                        // Setting DialogResult is posted rather than done inside Shown, so it runs
                        // only after the Shown handlers return; the modal loop then sees Cancel
                        // and closes the form.
                        form.BeginInvoke((Action)(() => form.DialogResult = DialogResult.Cancel));
                    };
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    open();
                }
                finally
                {
                    // Unsubscribing in finally keeps the static event from hooking later tests'
                    // dialogs even when open throws. The session is disposed here, before the
                    // connection and server it uses.
                    DialogUtils.DialogShowing -= handler;
                    Globals.CurrentSession.Dispose();
                }
                // Titles come back in the order the forms were shown, one entry for each time a
                // form was shown.
                return shown.ToArray();
            }
        }

        [Fact]
        public void ServerSearch()
        {
            // The holder is static and outlives each test, so it is cleared first and a result
            // left from an earlier run cannot satisfy NotNull.
            ServerAutoDiscoveryResultHolder.Result = null;
            // The result is kept in the holder from inside the lambda, because ShowAndCancel
            // returns only the shown titles.
            var shown = ShowAndCancel(() => ServerAutoDiscoveryResultHolder.Result = Utils.PerformServerSearch());
            Assert.Single(shown);
            Assert.NotNull(ServerAutoDiscoveryResultHolder.Result);
            // A cancelled search still returns a result object, but not a successful one.
            Assert.False(ServerAutoDiscoveryResultHolder.Result.IsSuccess);
        }

        [Fact]
        public void RuleConfigurator()
        {
            // The configurator is opened for the server's own cached Resource, and cancelling it
            // makes the call return false.
            var shown = ShowAndCancel(() =>
                Assert.False(Utils.OpenRuleConfigurator(Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(Globals.CurrentSession.Server.Id))));
            Assert.Single(shown);
        }

        /// <summary>The configurator's actions pane groups the stored actions by target (its own group comparison reads the rows).</summary>
        [Fact]
        public void RuleConfiguratorListsTheStoredActions()
        {
            // Set inside the dialog callback, since the rows can be read only while the form is
            // open.
            var listed = 0;
            StandInDataTests.InSession(() =>
            {
                // Both actions target the server's id, so the configurator opened for the server's
                // resource is expected to list them.
                foreach (var title in new[] { "First bookmark", "Second bookmark" })
                    StandInDataTests.Create(new CentralServer.Action { Id = -1, Title = title, ActionType = ActionTypes.CreateBookmark, TargetId = Globals.CurrentSession.Server.Id });
                StandInDataTests.WithDialogs(() => Utils.OpenRuleConfigurator(Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(Globals.CurrentSession.Server.Id)),
                    form =>
                    {
                        var actions = QuickSetupJobTests.Find<Garvanex.Shell.Views.Wizards.EventActionRules.ActionsView>(form);
                        // The rows may not be there when the form first shows, so messages are
                        // pumped until at least one appears; counting straight away could read
                        // zero.
                        StandInDataTests.PumpUntil(() => StandInDataTests.Rows<object>(actions).Any(), "the actions");
                        listed = StandInDataTests.Rows<object>(actions).Count();
                        // Closing with Cancel ends the modal dialog so OpenRuleConfigurator can
                        // return.
                        form.DialogResult = DialogResult.Cancel;
                    });
            });
            // Two actions were stored, so two rows are expected.
            Assert.Equal(2, listed);
        }

        [Fact]
        public void PauseTimer()
        {
            var shown = ShowAndCancel(() =>
            {
                // SetDelayTimer takes both values by reference; cancelling its dialog makes it
                // return false.
                var time = DateTime.Now;
                var mode = default(EventActionRulePauseMode);
                Assert.False(Utils.SetDelayTimer(ref time, ref mode));
            });
            Assert.Single(shown);
        }

        /// <summary>The Free wizard as StartQuickSetupWizard shows it (the other two are shown by the step test below).</summary>
        [Fact]
        public void FreeQuickSetupWizard()
        {
            // Exactly one title is expected, so showing the free wizard opens no further dialog
            // until a step is run.
            var shown = ShowAndCancel(() => DialogUtils.ShowDialogView(new WizardView { ViewModel = new FreeFullHdWizardViewModel() }));
            Assert.Single(shown);
        }

        /// <summary>
        /// Every step of the wizard run once from the shown wizard: each opens its own dialogs (organizations,
        /// server search, device search, users, events and alarms), which the user closes again.
        /// </summary>
        [Theory]
        [InlineData("SmallBusiness")]
        [InlineData("Enterprise")]
        public void EachStepOfTheWizardOpensItsDialogs(string licence)
        {
            var steps = 0;
            var failures = new System.Collections.Generic.List<Exception>();
            var shown = ShowAndCancel(() =>
            {
                // Any licence other than "SmallBusiness" picks the Enterprise view model.
                WizardViewModel vm = licence == "SmallBusiness" ? (WizardViewModel)new SmallBusinessWizardViewModel() : new EnterpriseWizardViewModel();
                var view = new WizardView { ViewModel = vm };
                // The steps run from a callback posted once the view's handle exists, so they run
                // inside the wizard's modal loop with the wizard open. ShowAndCancel's hook
                // cancels each dialog they open.
                view.HandleCreated += (s, e) => view.BeginInvoke((Action)(() =>
                {
                    // ToList runs over a separate list, so a step that changes vm.Steps does not
                    // break the loop.
                    foreach (var step in vm.Steps.ToList())
                    {
                        steps++;
                        try
                        {
                            // With each of its dialogs cancelled, a step's Run is expected to
                            // return false.
                            Assert.False(step.Run());
                        }
                        catch (Exception ex)
                        {
                            // Failures are collected instead of thrown, so one failing step does
                            // not stop the rest. Each failure is wrapped with the step's caption,
                            // and Assert.Empty reports them together.
                            failures.Add(new Exception(step.Caption, ex));
                        }
                    }
                }));
                DialogUtils.ShowDialogView(view);
            });
            Assert.Empty(failures);
            // SmallBusiness has 3 steps and Enterprise has 5.
            Assert.Equal(licence == "SmallBusiness" ? 3 : 5, steps);
            // The wizard plus at least one dialog per step gives more titles than steps. For
            // example, Enterprise's 5 steps need at least 6 titles. The joined titles become the
            // failure message.
            Assert.True(shown.Length > steps, string.Join(" | ", shown));
        }

        [Fact]
        public void BulkEditOfChannels()
        {
            var shown = ShowAndCancel(() =>
            {
                // The device is inserted first so its stored Id can be read back by title and used
                // as the channels' ParentId.
                var device = new Device { Title = "Encoder", Host = "10.0.0.5", ConfigFlags = DeviceModelCapabilities.Network };
                var request = new UpdateRequest();
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Insert, device));
                // An ErrorCode of 0 means the update was applied.
                Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);
                device = Globals.CurrentSession.DataReader.GetData<Device>().Values.Single(x => x.Title == "Encoder");
                request = new UpdateRequest();
                // Channels 1 and 2 get Index 0 and 1.
                foreach (var n in new[] { 1, 2 })
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Insert,
                        new DeviceChannel { Title = "Encoder " + n, ParentId = device.Id, Index = n - 1 }));
                Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);
                var channels = Globals.CurrentSession.DataReader.GetData<DeviceChannel>().Values.Where(x => x.ParentId == device.Id).ToList();
                Assert.Equal(2, channels.Count);

                var view = new Garvanex.Shell.Views.BulkEdit.Channel.ChannelView();
                var viewModel = new Garvanex.Shell.Views.BulkEdit.Channel.ChannelsDialogViewModel();
                view.ViewModel = viewModel;
                // The channels are loaded before the dialog is shown, so it binds to them.
                viewModel.ChannelViewModel.Load(channels);
                // A cancelled dialog reports no success.
                Assert.False(DialogUtils.ShowDialogView(view).IsSuccess);
            });
            Assert.Single(shown);
        }

        /// <summary>
        /// A static holder lets the lambda store the search result. It keeps its value between
        /// tests, which is why ServerSearch clears it first.
        /// </summary>
        private static class ServerAutoDiscoveryResultHolder
        {
            public static Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.ServerAutoDiscoveryResult Result;
        }
    }
}
