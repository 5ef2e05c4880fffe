using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The quick setup wizard as the console starts it (ConsoleApplication.StartQuickSetupWizard): the wizard the
    /// licence type chooses opens, its device step runs the device search (whose parameters dialog the user cancels
    /// here), and leaving the wizard without starting the client lets the console go on to its main window.
    /// </summary>
    [Collection("central server")]
    public class QuickSetupJobTests
    {
        internal static T Find<T>(Control control) where T : Control
        {
            var found = control as T;
            if (found != null) return found;
            foreach (Control child in control.Controls)
            {
                found = Find<T>(child);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void FreeLicenceWizardRunsTheDeviceStepAndLetsTheConsoleGoOn()
        {
            using (var server = new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                var shown = new List<string>();
                WizardViewModel wizard = null;
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    var wizardView = Find<WizardView>(e.Form);
                    if (wizardView != null)
                    {
                        wizard = wizardView.WizardViewModel;
                        shown.Add(wizard.GetType().Name);
                        // Next runs the device step; the search dialog it opens is cancelled below, and the
                        // question whether to go on without the step is answered No.
                        wizard.ExecuteNextStepCommand.Execute(null);
                        wizard.ExitCommand.Execute(null);
                        e.Form.DialogResult = DialogResult.Cancel;
                        e.Cancel = true;
                        return;
                    }
                    shown.Add(Find<FindDevicesView>(e.Form) != null ? "FindDevicesView" : "question");
                    e.Form.DialogResult = Find<FindDevicesView>(e.Form) != null ? DialogResult.Cancel : DialogResult.No;
                    e.Cancel = true;
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    Assert.True(new ConsoleApplication().StartQuickSetupWizard());
                }
                finally
                {
                    DialogUtils.DialogShowing -= handler;
                    Globals.CurrentSession.Dispose();
                }

                Assert.Equal(new[] { "FreeFullHdWizardViewModel", "FindDevicesView", "question" }, shown);
                Assert.False(wizard.Steps.Single().IsCompleted);
                Assert.False(((WizardViewModelResult)wizard.Result).IsClientStarted);
            }
        }
    }
}
