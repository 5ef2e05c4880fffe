/*
 * Checks that editing several stored devices at once in the bulk device dialog reaches the central
 * server only after confirmation, and only for valid input. Each test goes through Run. Run opens
 * a session on a StandInServer, inserts two network cameras that share port 80 and user root but
 * differ in host, and routes every dialog the program shows to a given answer. It then runs the
 * test body. Open binds a DeviceView to a DevicesDialogViewModel loaded with the devices, and
 * StoredDevices reads the devices back to see what OK sent.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using DeviceView = Garvanex.Shell.Views.BulkEdit.Device.DeviceView;
using DevicesDialogViewModel = Garvanex.Shell.Views.BulkEdit.Device.DevicesDialogViewModel;
using Device = CentralServer.Device;
using Action = System.Action;
using Garvanex.Shell.Views.Common;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Several devices edited at once, as the devices table opens it (DeviceView over DevicesDialogViewModel): the
    /// network page shows what the devices share, OK asks for confirmation and sends only the changed field to
    /// every device on the central server.
    /// </summary>
    [Collection("central server")]
    public class BulkEditDevicesTests
    {
        private static Device[] StoredDevices()
        {
            // Only devices are requested. The tests then keep those titled "Camera ..." so that
            // only the two devices AddDevices inserted are counted.
            var request = new ObjectRequestEx();
            request.ObjectTypes.Add(CSObjectTypes.Device);
            return Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<Device>().ToArray();
        }

        private static void AddDevices()
        {
            // A single update request inserts both devices. A non-zero ErrorCode fails the test
            // before its body runs.
            var request = new UpdateRequest();
            foreach (var host in new[] { "10.0.0.11", "10.0.0.12" })
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Insert, new Device
                {
                    Title = "Camera " + host,
                    ConfigFlags = DeviceModelCapabilities.Network,
                    Host = host,
                    Port = 80,
                    Username = "root",
                }));
            var result = Utils.UpdateObjects(request);
            Assert.Equal(0, result.ErrorCode);
        }

        /// <summary>
        /// answer gives the result of each dialog the program shows (here, the confirmation OK asks
        /// for). test runs once the session and both devices exist.
        /// </summary>
        private static void Run(Func<Form, DialogResult> answer, Action test)
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    // Setting Cancel keeps DialogUtils from showing the form, so no user is
                    // needed. The result set here is the confirmation's outcome for OK.
                    e.Form.DialogResult = answer(e.Form);
                    e.Cancel = true;
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    AddDevices();
                    test();
                }
                finally
                {
                    // The handler is removed and the session disposed even when the body fails, so
                    // the next test in the "central server" collection starts without them.
                    DialogUtils.DialogShowing -= handler;
                    Globals.CurrentSession.Dispose();
                }
            }
        }

        private static DevicesDialogViewModel Open(Device[] devices)
        {
            // The view is built but never shown. Only the view model is returned, and the tests
            // drive it through its page values and OkCommand.
            var view = new DeviceView();
            var viewModel = new DevicesDialogViewModel();
            view.ViewModel = viewModel;
            viewModel.DeviceViewModel.Load(devices);
            return viewModel;
        }

        [Fact]
        public void ThePortChangedOnTheNetworkPageReachesEveryDeviceAfterConfirmation()
        {
            // Counts the dialogs shown. One OK must lead to exactly one question, the
            // confirmation.
            var asked = 0;
            Run(form => { asked++; return DialogResult.Yes; }, () =>
            {
                var devices = StoredDevices().Where(x => x.Title.StartsWith("Camera ")).ToArray();
                Assert.Equal(2, devices.Length);
                var viewModel = Open(devices);
                var network = viewModel.DeviceViewModel.NetworkPageDetailViewModel;

                // Shared values are shown, differing ones are empty.
                Assert.True(viewModel.DeviceViewModel.BulkData.IsNetwork);
                Assert.Equal(80, network.Port.Value);
                Assert.Equal("root", network.Username.Value);
                Assert.Null(network.Host.Value);

                // Only Port is changed. The checks below, that both hosts and the user name stayed
                // as stored, show that the empty Host was not sent.
                network.Port.Value = 8080;
                viewModel.OkCommand.Execute(null);

                Assert.Equal(1, asked);
                Assert.True(viewModel.IsClosed);
                var stored = StoredDevices().Where(x => x.Title.StartsWith("Camera ")).OrderBy(x => x.Host).ToArray();
                Assert.All(stored, x => Assert.Equal(8080, x.Port));
                Assert.Equal(new[] { "10.0.0.11", "10.0.0.12" }, stored.Select(x => x.Host));
                Assert.All(stored, x => Assert.Equal("root", x.Username));
            });
        }

        /// <summary>A port cleared on the network page (the box then holds empty text) is refused; nothing is sent.</summary>
        [Fact]
        public void AClearedPortIsRefusedAndSendsNothing()
        {
            Run(form => DialogResult.Yes, () =>
            {
                var viewModel = Open(StoredDevices().Where(x => x.Title.StartsWith("Camera ")).ToArray());
                // An empty string, as the cleared box holds, rather than null.
                viewModel.DeviceViewModel.NetworkPageDetailViewModel.Port.Value = "";
                viewModel.OkCommand.Execute(null);

                // A refused OK leaves the dialog open, and both devices keep port 80.
                Assert.False(viewModel.IsClosed);
                Assert.All(StoredDevices().Where(x => x.Title.StartsWith("Camera ")), x => Assert.Equal(80, x.Port));
            });
        }

        [Fact]
        public void ANoToTheConfirmationSendsNothing()
        {
            // Every question is answered No, so the confirmation is declined.
            Run(form => DialogResult.No, () =>
            {
                var viewModel = Open(StoredDevices().Where(x => x.Title.StartsWith("Camera ")).ToArray());
                viewModel.DeviceViewModel.NetworkPageDetailViewModel.Port.Value = 8080;
                viewModel.OkCommand.Execute(null);

                // After the No, the dialog stays open and nothing reaches the server.
                Assert.False(viewModel.IsClosed);
                Assert.All(StoredDevices().Where(x => x.Title.StartsWith("Camera ")), x => Assert.Equal(80, x.Port));
            });
        }
    }
}
