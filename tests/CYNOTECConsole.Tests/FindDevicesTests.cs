using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The find-devices dialog device auto-discovery opens: its default device logins come from the branding, and the
    /// ports and logins are checked when the network is scanned (they are not used for attached devices only).
    /// </summary>
    [Collection("central server")]
    public class FindDevicesTests
    {
        [Fact]
        public void OkRefusesEmptyPortsForAnAddressRangeButNotForAttachedDevicesOnly()
        {
            using (new ConsoleUi())
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                string credentials = null;
                // These stay null if the posted work never runs, and Assert.True fails on null, so
                // a dialog that never shows cannot pass.
                bool? rangeWithoutPortsOpen = null, attachedValid = null;
                var messages = new List<string>();
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    var view = QuickSetupJobTests.Find<FindDevicesView>(e.Form);
                    if (view == null)
                    {
                        messages.Add(e.Form.Text);
                        e.Form.DialogResult = DialogResult.OK;
                        e.Cancel = true;
                        return;
                    }
                    e.Form.Shown += (x, y) => e.Form.BeginInvoke((System.Action)(() =>
                    {
                        var vm = view.ViewModel;
                        try
                        {
                            credentials = vm.Credentials;
                            vm.IsScanIpRange = true;
                            vm.FromIp = "127.0.0.1";
                            vm.ToIp = "127.0.0.1";
                            vm.Ports = "";
                            vm.OkCommand.Execute(null);
                            // OK counts as refused when the dialog is still visible and has no
                            // result.
                            rangeWithoutPortsOpen = e.Form.Visible && e.Form.DialogResult == DialogResult.None;

                            vm.IsScanAttachedDevicesOnly = true;
                            vm.Ports = "not a port";
                            vm.Credentials = "a login without its password";
                            // With attached devices only, ports and logins are not checked, so
                            // validation is expected to pass despite both bad values.
                            attachedValid = vm.Validate();
                        }
                        finally
                        {
                            // Cancel runs even if a step throws, so PerformDeviceAutodiscovery
                            // returns instead of leaving its modal dialog open.
                            vm.CancelCommand.Execute(null);
                        }
                    }));
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    Utils.PerformDeviceAutodiscovery();
                }
                finally
                {
                    DialogUtils.DialogShowing -= handler;
                    Globals.CurrentSession.Dispose();
                }

                Assert.Equal("", credentials);
                Assert.True(rangeWithoutPortsOpen);
                Assert.True(attachedValid);
            }
        }
    }
}
