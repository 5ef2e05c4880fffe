/*
 * Edits a device's network settings (host, port, username and optionally the password) and offers
 * two actions: opening the device's web page and pinging the host through the device's central
 * server. Load copies the device's values into the backing fields and makes them the unchanged
 * baseline, and Save writes them back. A ping runs in three steps. ExecutePingDeviceCommand opens
 * a connection and starts a HostPing with this object as its handler. OnHostPingComplete then
 * posts the response back to the captured context, and StopPingingDevice releases the connection
 * and the ping and shows the result. Connection loss, the parent closing, or a failed start also
 * end the ping through StopPingingDevice, but without a dialog.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class NetworkPageDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, CentralServer.IHostPingHandler
    {
        /// <summary>
        /// Captures the context of the thread that constructs the view model; ping completions are
        /// posted back to it, so state changes and dialogs run there.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;
        private GarvanexConnection _connection;
        private string _host;
        private bool _isPingingDevice;
        private bool _isSetPassword;
        private string _password;
        private string _password2;
        /// <summary>
        /// Set when a ping starts and cleared at the end of StopPingingDevice; it carries the
        /// ping's data between start and completion.
        /// </summary>
        private PingInfo _pingInfo;
        private int _port;
        private ICSObject _resource;
        private string _username;

        /// <summary>
        /// Keeps the trimmed host as it was pinged, so the result dialog names that host even if
        /// Host is edited while the ping runs.
        /// </summary>
        private class PingInfo
        {
            public string Host;
            public HostPing HostPing;
            public HostPingResponse HostPingResponse;
        }

        public NetworkPageDetailViewModel()
        {
            // Host has two rules: it must be non-blank, and it must be a valid host name or IP
            // address.
            AddValidationRule(() => Host, () => this, x => !String.IsNullOrWhiteSpace(x.Host),
                x => Resources.NetworkPageDetailViewModel_HostField_Empty_Error);
            AddValidationRule(() => Host, () => this,
                x => ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidIpAddress(x.Host),
                x => Resources.NetworkPageDetailViewModel_HostField_NoValid_Error);
            AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port),
                x => Resources.NetworkPageDetailViewModel_PortField_Error);

            RegisterCommand(OpenDeviceInBrowserCommand = new HardCommand(ExecuteOpenInBrowserCommand, CanExecuteOpenInBrowserCommand));
            RegisterCommand(PingDeviceCommand = new HardCommand(ExecutePingDeviceCommand, CanExecutePingDeviceCommand));
            
            // Change tracking watches the same backing fields that Load fills and Save writes.
            TrackChanges(() => _username);
            TrackChanges(() => _host);
            TrackChanges(() => _port);
            TrackChanges(() => _password);
            TrackChanges(() => _isSetPassword);
        }

        public string Host
        {
            get { return _host; }
            [UsedImplicitly] set { SetProperty2(ref _host, value, "Host"); }
        }

        public int Port
        {
            get { return _port; }
            [UsedImplicitly]
            set { SetProperty2(ref _port, value, "Port"); }
        }

        public string Username
        {
            get { return _username; }
            [UsedImplicitly] set { SetProperty2(ref _username, value, "Username"); }
        }

        public string Password
        {
            get { return _password; }
            [UsedImplicitly] set { SetProperty2(ref _password, value, "Password"); }
        }

        public string Password2
        {
            get { return _password2; }
            [UsedImplicitly] set { SetProperty2(ref _password2, value, "Password2"); }
        }

        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            [UsedImplicitly] set { SetProperty2(ref _isSetPassword, value, "IsSetPassword"); }
        }

        public bool IsNew { get; private set; }
        public ICommand OpenDeviceInBrowserCommand { get; private set; }
        public ICommand PingDeviceCommand { get; private set; }
        public DeviceViewModel DeviceViewModel { get; private set; }

        public bool IsPingingDevice
        {
            get { return _isPingingDevice; }
            set { SetProperty2(ref _isPingingDevice, value, "IsPingingDevice"); }
        }

        /// <summary>
        /// Assigns backing fields directly instead of using the setters, then calls ResetChanges so
        /// the loaded values become the baseline and the page starts unmodified.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var device = (CentralServer.Device) _resource;
            _host = device.Host;
            _port = device.Port;
            _username = device.Username;
            _password = device.Password;
            IsNew = device.Id < 0;
            // New devices start with IsSetPassword on, so Save stores their password; existing
            // devices keep the stored password unless the user turns it on.
            _isSetPassword = IsNew;

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// When IsSetPassword is off, the device's Password is left as it was, so a blank password
        /// field does not overwrite it.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = (CentralServer.Device) resource;
            device.Host = _host;
            device.Port = _port;
            device.Username = _username;
            if (_isSetPassword)
                device.Password = _password;
        }

        /// <summary>
        /// Relies on OnParent having set DeviceViewModel. The command is enabled only for device
        /// models with HttpConfiguration and a Host that passes its rules.
        /// </summary>
        public bool CanExecuteOpenInBrowserCommand()
        {
            if (!DeviceViewModel.DeviceDetailViewModel.DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.HttpConfiguration))
                return false;
            if (!ValidateProperty<NetworkPageDetailViewModel, string>(x => x.Host)) return false;

            var deviceUrl = GetDeviceUrl(Host, Port);
            if (String.IsNullOrWhiteSpace(deviceUrl))
                return false;
            return true;
        }

        public void ExecuteOpenInBrowserCommand()
        {
            string deviceUrl = GetDeviceUrl(Host, Port);
            try
            {
                Process.Start(String.Format("http://{0}", deviceUrl));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null for a blank host. Otherwise it trims the host and appends ":port" only when
        /// port is nonzero, so ("cam", 0) gives "cam" and ("cam", 80) gives "cam:80".
        /// </summary>
        private string GetDeviceUrl(string host, int port)
        {
            if (String.IsNullOrWhiteSpace(host))
                return null;

            string address = String.Format("{0}", host.Trim());
            if (port != 0)
                address = String.Format("{0}:{1}", address, port);

            return address;
        }

        public bool CanExecutePingDeviceCommand()
        {
            // Blocks a second ping while one is running.
            if (IsPingingDevice) return false;
            // A server id of 0 means there is no server to ping through.
            if (DeviceViewModel.DeviceDetailViewModel.Get(x => x.Server.Id, 0) == 0)
                return false;
            if (!DeviceViewModel.DeviceDetailViewModel.DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.HttpConfiguration))
                return false;
            if (!ValidateProperty<NetworkPageDetailViewModel, string>(x => x.Host)) return false;
            return true;
        }

        /// <summary>
        /// IsPingingDevice is set first, so the command disables itself and StopPingingDevice will
        /// act on partial setup. The handler is attached before StartPing so that the completion
        /// reaches OnHostPingComplete.
        /// </summary>
        public void ExecutePingDeviceCommand()
        {
            try
            {
                IsPingingDevice = true;
                _connection = Globals.OpenConnection(DeviceViewModel.DeviceDetailViewModel.Server.Id);
                _connection.StateChanged += _connection_StateChanged;
                HostPing hostPing = _connection.DataManager.ConfigurationManager.CreateHostPing();
                hostPing.SetHandler(this);
                _pingInfo = new PingInfo {Host = Host.Trim(), HostPing = hostPing};
                hostPing.StartPing(_pingInfo.Host, 5000);
            }
            catch (Exception)
            {
                // Releases whatever was acquired before the failure, with no dialog, then rethrows
                // the original exception.
                StopPingingDevice(false);
                throw;
            }
        }

        /// <summary>
        /// Losing the server connection ends the ping without a dialog.
        /// </summary>
        private void _connection_StateChanged(object sender, EventArgs e)
        {
            if (!_connection.IsConnected)
            {
                StopPingingDevice(false);
            }
        }

        /// <summary>
        /// The cast requires the parent to be a DeviceViewModel. Sibling page state changes refresh
        /// this page, and closing the parent stops any running ping.
        /// </summary>
        protected override void OnParent(IGarvanexObjectViewModel viewModel)
        {
            DeviceViewModel = (DeviceViewModel) viewModel;
            viewModel.GarvanexPageViewModelStateChanged += viewModel_GarvanexPageViewModelStateChanged;
            viewModel.Closing += viewModel_Closing;
        }

        void viewModel_Closing(object sender, ClosingEventArgs e)
        {
            StopPingingDevice(false);
        }

        void viewModel_GarvanexPageViewModelStateChanged(object sender, GarvanexPageViewModelStateChangedEventArgs e)
        {
            // Ignores notifications this page raised itself.
            if (e.ViewModel != this)
                UpdateState();
        }

        /// <summary>
        /// Runs the handling on the captured context. The IsPingingDevice check drops a response
        /// that arrives after the ping was already stopped by closing, disconnect or failure.
        /// </summary>
        public void OnHostPingComplete(HostPingResponse response)
        {
            Garvanex.Infrastructure.Bindings.Helpers.Post(_synchronizationContext, () =>
            {
                if (IsPingingDevice)
                {
                    _pingInfo.HostPingResponse = response;
                    StopPingingDevice(true);
                }
            });
        }

        /// <summary>
        /// Does nothing unless a ping is running, so repeated calls from several paths are
        /// harmless. A dialog appears only when success is true and a response was stored.
        /// </summary>
        private void StopPingingDevice(bool success)
        {
            if (IsPingingDevice)
            {
                IsPingingDevice = false;
                if (_connection != null)
                {
                    // Unsubscribes first, since the connection may stay open for other holders.
                    _connection.StateChanged -= _connection_StateChanged;
                    // The shared connection is disconnected and disposed only when this was its
                    // last reference; otherwise it is just dropped here.
                    if (GarvanexConnection.RefCounter.RemoveReference(_connection) == 0)
                    {
                        try
                        {
                            _connection.Disconnect();
                            _connection.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    _connection = null;
                }

                if (_pingInfo != null)
                {
                    try
                    {
                        // The handler is cleared before Dispose so that no further callbacks reach
                        // this object.
                        _pingInfo.HostPing.SetHandler(null);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        _pingInfo.HostPing.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    _pingInfo.HostPing = null;

                    // The response is null on the failure, closing and disconnect paths, so those
                    // paths show nothing.
                    if (_pingInfo.HostPingResponse != null)
                    {
                        if (success)
                        {
                            // ErrorCode 0 means success and reports TimeMs; any other code is
                            // shown with the text from CSException.GetErrorMessage.
                            if (_pingInfo.HostPingResponse.ErrorCode == 0)
                            {
                                DialogUtils.ShowInformation(Resources.NetworkPageDetailViewModel_Request_completed_successfully, 
                                    String.Format(Resources.NetworkPageDetailViewModel_Ping_Completed_Successfully_Format,
                                        _pingInfo.Host, _pingInfo.HostPingResponse.TimeMs), Resources.NetworkPageDetailViewModel_Request_Completed_Caption, MessageBoxIcon.Information);
                            }
                            else
                            {
                                DialogUtils.ShowWarning(Resources.NetworkPageDetailViewModel_Request_failed, 
                                    String.Format(Resources.NetworkPageDetailViewModel_Ping_Failed_Format,
                                        _pingInfo.Host, _pingInfo.HostPingResponse.ErrorCode, CSException.GetErrorMessage(_pingInfo.HostPingResponse.ErrorCode)), Resources.NetworkPageDetailViewModel_Request_Failed_Caption);
                            }
                        }
                    }
                }
                _pingInfo = null;
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the base IsValid.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get { return IsValid; }
        }
    }
}
