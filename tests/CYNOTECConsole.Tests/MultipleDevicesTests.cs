using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Wizards.MultipleDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The add-multiple-devices dialog as the console opens it (Utils.CreateMultipleIpDevices): a model and an
    /// amount add devices with unique titles and their channels, OK creates them on the central server.
    /// </summary>
    [Collection("central server")]
    public class MultipleDevicesTests
    {
        /// <summary>
        /// Reads what the server holds, not what the dialog shows; other test classes use it
        /// through using static.
        /// </summary>
        internal static T[] Stored<T>(CSObjectTypes kind) where T : class, ICSObject
        {
            var request = new ObjectRequestEx();
            request.ObjectTypes.Add(kind);
            return Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<T>().ToArray();
        }

        [Fact]
        public void TwoDevicesOfAModelAreCreatedWithTheirChannels()
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                DeviceModel model = null;
                string[] titles = null;
                Exception failure = null;
                // The dialog is modal and blocks CreateMultipleIpDevices, so the test runs inside
                // Shown; anything thrown there is kept and rethrown once the call returns.
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    var form = e.Form;
                    var view = QuickSetupJobTests.Find<MultipleDeviceView>(form);
                    Assert.NotNull(view);
                    var viewModel = view.ViewModel;
                    // If nothing closes the dialog within 15 s, Cancel closes it so the run does
                    // not hang; the timer is disposed with the form.
                    var watchdog = new Timer { Interval = 15000 };
                    watchdog.Tick += (x, y) => { watchdog.Stop(); viewModel.CancelCommand.Execute(null); };
                    form.FormClosed += (x, y) => watchdog.Dispose();
                    form.Shown += (x, y) =>
                    {
                        watchdog.Start();
                        try
                        {
                            var page = (AddDevicesViewModel)viewModel.ViewModelMap[MultipleDeviceViewType.AddDevices];
                            // The model with the fewest channels, but at least one, so the channel
                            // counts below can be checked.
                            model = page.Models.Where(m => m.ChannelCount > 0).OrderBy(m => m.ChannelCount).First();
                            page.SelectedModel = model;
                            Assert.Equal(model.Title, page.ModelName);
                            // OK stays disabled until a device is added.
                            Assert.False(viewModel.OkCommand.CanExecute(null));
                            page.AddCommand.Execute(2);
                            Assert.Equal(2, viewModel.Devices.Count);
                            Assert.Equal(2 * model.ChannelCount, viewModel.Channels.Count);
                            titles = viewModel.Devices.Select(d => d.Title).ToArray();
                            // On failure the message lists the titles.
                            Assert.True(2 == titles.Distinct().Count(), "titles " + string.Join("|", titles));

                            // Network devices need a host: OK first shows the device grid with the error.
                            var rows = viewModel.DevicesGridViewModel.Items;
                            if (rows.Any(r => r.IsNetworkDevice))
                            {
                                viewModel.OkCommand.Execute(null);
                                Assert.False(viewModel.IsClosed);
                                Assert.Equal(MultipleDeviceViewType.DeviceParameters, viewModel.ActiveViewType);
                            }
                            for (var n = 0; n < rows.Count; n++)
                                rows[n].Host = "10.0.0." + (21 + n);
                            viewModel.OkCommand.Execute(null);
                            Assert.True(viewModel.IsClosed);
                        }
                        catch (Exception ex)
                        {
                            // Cancel closes the modal dialog so the caller returns and the kept
                            // failure is rethrown.
                            failure = ex;
                            viewModel.CancelCommand.Execute(null);
                        }
                    };
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    // Counted first, so devices the server already holds do not affect the check.
                    var before = Stored<Device>(CSObjectTypes.Device).Length;
                    var result = Utils.CreateMultipleIpDevices();
                    if (failure != null) throw new Exception("in the dialog", failure);

                    Assert.True(result.IsSuccess);
                    var devices = Stored<Device>(CSObjectTypes.Device);
                    Assert.Equal(before + 2, devices.Length);
                    // The new devices are found by the titles the dialog gave them.
                    var added = devices.Where(x => titles.Contains(x.Title)).ToArray();
                    Assert.Equal(2, added.Length);
                    Assert.All(added, x => Assert.Equal(model.Id, x.ModelId));
                    var channels = Stored<DeviceChannel>(CSObjectTypes.DeviceChannel);
                    Assert.All(added, d => Assert.Equal(model.ChannelCount, channels.Count(c => c.ParentId == d.Id)));
                }
                finally
                {
                    // Unsubscribed so the handler does not drive dialogs of later tests in the
                    // shared collection.
                    DialogUtils.DialogShowing -= handler;
                    Globals.CurrentSession.Dispose();
                }
            }
        }

        /// <summary>
        /// The parameters page of a device added to the array: its Port box emptied with Backspace and 8554 typed gives
        /// the device port 8554 on Apply.
        /// </summary>
        [Fact]
        public void ThePortBoxEmptiedAndRetypedStoresTheTypedPort()
        {
            DevicesValidatableGridItem device = null;
            StandInDataTests.InSession(() => StandInDataTests.WithDialogs(() => Utils.CreateMultipleIpDevices(), form =>
            {
                var viewModel = QuickSetupJobTests.Find<MultipleDeviceView>(form).ViewModel;
                var page = (AddDevicesViewModel)viewModel.ViewModelMap[MultipleDeviceViewType.AddDevices];
                page.SelectedModel = page.Models.First(m => m.ChannelCount > 0);
                page.AddCommand.Execute(1);
                viewModel.ActiveViewType = MultipleDeviceViewType.DeviceParameters;
                device = viewModel.DevicesGridViewModel.Items.Single();
                viewModel.DevicesGridViewModel.SetSelectedItems(new[] { device });
                // Lets the selection fill the parameters page before the Port box is read.
                Application.DoEvents();
                var port = ((Garvanex.Controls.UserControls.GarvanexTextBox)DialogLayoutTests.All(form).Single(x => x.Name == "_port")).TextEdit.MaskBox;
                Assert.Equal("0", port.Text);
                port.Focus();
                // The box holds "0", so this selects its one character; emptying the selection
                // acts as Backspace, and the next line types into the empty box.
                port.Select(port.TextLength - 1, 1);
                port.SelectedText = string.Empty;
                port.SelectedText = "8554";
                ((IButtonControl)DialogLayoutTests.All(form).Single(x => x.Name == "_applyButton")).PerformClick();
                // The port is read from the grid item that Apply already set, so Cancel only
                // closes the dialog.
                viewModel.CancelCommand.Execute(null);
            }));
            Assert.Equal(8554, device.Port);
        }
    }
}
