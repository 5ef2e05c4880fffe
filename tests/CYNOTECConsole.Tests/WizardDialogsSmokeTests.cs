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
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                var shown = new System.Collections.Generic.List<string>();
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    var form = e.Form;
                    form.Shown += (x, y) =>
                    {
                        shown.Add(form.Text);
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
                    DialogUtils.DialogShowing -= handler;
                    Globals.CurrentSession.Dispose();
                }
                return shown.ToArray();
            }
        }

        [Fact]
        public void ServerSearch()
        {
            ServerAutoDiscoveryResultHolder.Result = null;
            var shown = ShowAndCancel(() => ServerAutoDiscoveryResultHolder.Result = Utils.PerformServerSearch());
            Assert.Single(shown);
            Assert.NotNull(ServerAutoDiscoveryResultHolder.Result);
            Assert.False(ServerAutoDiscoveryResultHolder.Result.IsSuccess);
        }

        [Fact]
        public void RuleConfigurator()
        {
            var shown = ShowAndCancel(() =>
                Assert.False(Utils.OpenRuleConfigurator(Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(Globals.CurrentSession.Server.Id))));
            Assert.Single(shown);
        }

        [Fact]
        public void PauseTimer()
        {
            var shown = ShowAndCancel(() =>
            {
                var time = DateTime.Now;
                var mode = default(EventActionRulePauseMode);
                Assert.False(Utils.SetDelayTimer(ref time, ref mode));
            });
            Assert.Single(shown);
        }

        [Theory]
        [InlineData("Free")]
        [InlineData("SmallBusiness")]
        [InlineData("Enterprise")]
        public void QuickSetupWizardOfEachLicence(string licence)
        {
            var shown = ShowAndCancel(() =>
            {
                WizardViewModel vm = licence == "Free" ? new FreeFullHdWizardViewModel()
                    : licence == "SmallBusiness" ? (WizardViewModel)new SmallBusinessWizardViewModel() : new EnterpriseWizardViewModel();
                var view = new WizardView { ViewModel = vm };
                DialogUtils.ShowDialogView(view);
            });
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
                WizardViewModel vm = licence == "SmallBusiness" ? (WizardViewModel)new SmallBusinessWizardViewModel() : new EnterpriseWizardViewModel();
                var view = new WizardView { ViewModel = vm };
                view.HandleCreated += (s, e) => view.BeginInvoke((Action)(() =>
                {
                    foreach (var step in vm.Steps.ToList())
                    {
                        steps++;
                        try
                        {
                            Assert.False(step.Run());
                        }
                        catch (Exception ex)
                        {
                            failures.Add(new Exception(step.Caption, ex));
                        }
                    }
                }));
                DialogUtils.ShowDialogView(view);
            });
            Assert.Empty(failures);
            Assert.Equal(licence == "SmallBusiness" ? 3 : 5, steps);
            Assert.True(shown.Length > steps, string.Join(" | ", shown));
        }

        private static class ServerAutoDiscoveryResultHolder
        {
            public static Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.ServerAutoDiscoveryResult Result;
        }
    }
}
