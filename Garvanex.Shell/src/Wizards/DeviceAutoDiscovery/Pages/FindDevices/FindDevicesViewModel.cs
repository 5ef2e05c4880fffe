/*
 * View model for a find-devices dialog page. The user picks a server, chooses how to scan (the
 * server's network adapters, an IP range, or attached devices only) and enters credentials and
 * ports. Setting Server loads that server's adapters, and the outcome also decides whether the
 * connection rule passes. The constructor registers validation rules and commands, picks a
 * starting server and then applies reset defaults. The OK command closes the dialog only when
 * every rule holds, and the caller then reads the result through GetNetworkDevicesSearchRequest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Quanelin.DomainResources;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices
{
    public class FindDevicesViewModel : DialogViewModel
    {
        #region Fields

        /// <summary>
        /// UpdateNetworkAdapters refills this list from the selected server, with each adapter
        /// pre-selected. Its ListChanged event re-runs validation, so ticking or unticking an
        /// adapter updates the adapter-selection rule right away.
        /// </summary>
        private readonly UiBindingList<Selectable<NetworkAdapterInformation>> _networkAdapters = new UiBindingList<Selectable<NetworkAdapterInformation>>();
        private string _credentials;
        private string _fromIp;
        private bool _isScanAttachedDevicesOnly;
        private bool _isScanIpRange;
        private bool _isScanNetworkAdapter;
        private string _ports;
        private IResource _server;
        /// <summary>
        /// Written only by UpdateNetworkAdapters. It is true only when the server call succeeded
        /// and returned a non-null adapter list, and the connection validation rule reads it.
        /// </summary>
        private bool _isConnected;
        private string _toIp;

        #endregion

        #region Public Properties

        public Image ServerImage
        {
            get { return _server != null ? ImageHelper.GetImage16(_server) : null; }
        }

        public string ServerTitle
        {
            get { return _server != null ? _server.GetDisplayTitle() : Properties.Resources.Server_Title_Default; }
        }

        /// <summary>
        /// Returns 0 when no server is set, which is the value the server-required rule rejects.
        /// </summary>
        public int ServerId
        {
            get
            {
                return _server != null
                    ? _server.Id
                    : 0;
            }
        }

        public ICommand ChangeServerCommand { get; private set; }

        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand ResetCommand { get; private set; }

        public BindingList<Selectable<NetworkAdapterInformation>> NetworkAdapters
        {
            get { return _networkAdapters; }
        }

        public bool IsScanNetworkAdapter
        {
            get { return _isScanNetworkAdapter; }
            [UsedImplicitly]
            set { SetProperty(ref _isScanNetworkAdapter, value); }
        }

        public bool IsScanIpRange
        {
            get { return _isScanIpRange; }
            [UsedImplicitly]
            set { SetProperty(ref _isScanIpRange, value); }
        }

        public bool IsScanAttachedDevicesOnly
        {
            get { return _isScanAttachedDevicesOnly; }
            [UsedImplicitly]
            set { SetProperty(ref _isScanAttachedDevicesOnly, value); }
        }

        public string FromIp
        {
            get { return _fromIp; }
            [UsedImplicitly]
            set { SetProperty(ref _fromIp, value); }
        }

        public string ToIp
        {
            get { return _toIp; }
            [UsedImplicitly]
            set { SetProperty(ref _toIp, value); }
        }

        public string Credentials
        {
            get { return _credentials; }
            [UsedImplicitly]
            set { SetProperty(ref _credentials, value); }
        }

        public string Ports
        {
            get { return _ports; }
            [UsedImplicitly]
            set { SetProperty(ref _ports, value); }
        }

        public IResource Server
        {
            get { return _server; }
            set
            {
                // The rest of the setter runs only when SetField reports a new value. The second
                // NotifyProperties call comes after the adapter reload, which can change
                // _isConnected and the adapter list.
                if (SetField(ref _server, value))
                {
                    this.NotifyProperties();

                    UpdateNetworkAdapters();

                    this.NotifyProperties();
                }
            }
        }

        #endregion

        #region Public Methods

        // constructors

        public FindDevicesViewModel()
        {
            #region Validation rules

            // Both server rules are keyed to ServerTitle, so their errors appear on the server
            // field. The second rule fails whenever the last adapter load did not succeed,
            // including when no server is set.
            AddValidationRule(() => ServerTitle, () => this, x => x.ServerId != 0, x => Properties.Resources.FindDevicesViewModel_ServerField_Error);
            AddValidationRule(() => ServerTitle, () => this, x => x._isConnected, x => Properties.Resources.FindDevicesViewModel_UnableConnect_Error);
            
            // For example, with "admin,secret" on one line and "guest" on the next, this rule
            // fails because the second line has no comma.
            AddValidationRule(() => Credentials, () => this,
                              x =>
                              {
                                  IList<NetworkDevicesSearchCredential> credentials;
                                  // Credentials are parsed only when the network is scanned
                                  // (adapters or a range); with attached devices only any text passes.
                                  return IsScanAttachedDevicesOnly || TryGetCredentials(_credentials, out credentials);
                              },
                              x => Properties.Resources.FindDevicesViewModel_CredentialsField_Error);
            
            AddValidationRule(() => FromIp, () => this,
                              x => !IsScanIpRange || !string.IsNullOrEmpty(_fromIp),
                              x => Properties.Resources.FindDevicesViewModel_FromIPField_Filled_Error);
            
            // The && binds tighter than the ||, so this reads: not a range scan, or a non-empty
            // and well-formed address.
            AddValidationRule(() => FromIp, () => this,
                              x => !IsScanIpRange || !string.IsNullOrEmpty(_fromIp) && _fromIp.IsValidIpAddress(),
                              x => Properties.Resources.FindDevicesViewModel_FromIPField_Malformed_Error);
            
            AddValidationRule(() => ToIp, () => this,
                              x => !IsScanIpRange || !string.IsNullOrEmpty(_toIp),
                              x => Properties.Resources.FindDevicesViewModel_ToIPField_Filled_Error);
            
            AddValidationRule(() => ToIp, () => this,
                              x => !IsScanIpRange || !string.IsNullOrEmpty(_toIp) && _toIp.IsValidIpAddress(),
                              x => Properties.Resources.FindDevicesViewModel_ToIPField_Malformed_Error);

            // This rule fails when the server returned no adapters and adapter scanning is still
            // on, because nothing can be selected.
            AddValidationRule(() => IsScanNetworkAdapter, () => this,
                              x => !IsScanNetworkAdapter || _networkAdapters.Any(a => a.IsSelected),
                              x => Properties.Resources.FindDevicesViewModel_NetworkAdaptersScan_Error);

            AddValidationRule(() => Ports, () => this,
                x =>
                {
                    IList<int> ports;
                    // As with credentials, ports are only checked when the network is scanned.
                    // TryGetPorts rejects null or empty text, so an empty field fails only then.
                    return IsScanAttachedDevicesOnly || TryGetPorts(_ports, out ports);
                },
                x => Properties.Resources.FindDevicesViewModel_PortsField_Malformed_Error);
            #endregion

            #region Initialization

            ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);
            RegisterCommand(ChangeServerCommand);

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            RegisterCommand(OkCommand);
            
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            RegisterCommand(CancelCommand);

            ResetCommand = new HardCommand(ExecuteResetCommand);
            RegisterCommand(ResetCommand);

            RegisterProperty(x => ServerTitle);
            RegisterProperty(x => ServerImage);

            _networkAdapters.ListChanged += _networkAdapters_ListChanged;

            // With the Servers feature, the central server is preferred, then any cached server.
            // If the cache is empty, Server becomes null and the server-required rule fails.
            // Without the feature, the current session's server is used.
            if (Globals.Features.Contains(Feature.Servers))
                Server = Globals.CurrentSession.DataReader.GetCachedData<Server>().Values.FirstOrDefault(x => x.IsCentral()) ?? Globals.CurrentSession.DataReader.GetCachedData<Server>().Values.FirstOrDefault();
            else
                Server = Globals.CurrentSession.DataReader.GetCachedItem<Server>(Globals.CurrentSession.Server.Id);

            // Reset runs after Server is set, so it reloads the adapters a second time and
            // re-selects all of them.
            ExecuteResetCommand();

            #endregion
        }

        private void _networkAdapters_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.Validate();
            UpdateState();
        }

        private void ExecuteChangeServerCommand()
        {
            var server = _server;
            // SelectServer may replace the local copy. A returned Id of 0 clears the server; any
            // other id is re-read from the cache rather than using the returned object directly.
            if (Utils.SelectServer(ref server))
                Server = server.Id == 0 ? null : Globals.CurrentSession.DataReader.GetCachedItem<Server>(server.Id);
        }
        private bool CanExecuteChangeServerCommand()
        {
            // Changing the server is allowed only when there is no license or an Enterprise
            // license.
            return Globals.License == null || Globals.License.Type == LicenseTypes.Enterprise;
        }

        private void ExecuteOkCommand()
        {
            // When validation fails, the dialog stays open and the validation error is raised
            // instead.
            if (!this.Validate())
            {
                RaiseValidationError();
                return;
            }
            Close(true);
        }
        private bool CanExecuteOkCommand()
        {
            return true;
        }
        
        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// This sets only IsScanNetworkAdapter to true and leaves the other two scan flags as they
        /// are.
        /// </summary>
        private void ExecuteResetCommand()
        {
            UpdateNetworkAdapters();

            Ports = "80";
            FromIp = string.Empty;
            ToIp = string.Empty;
            Credentials = UiGlobals.ToUi("[AutoDiscoveryCredentials]");
            
            IsScanNetworkAdapter = true;

            UpdateState();
        }

        private void UpdateNetworkAdapters()
        {
            // Starting from an empty list means that a missing server or a failed call still
            // clears the adapters shown.
            var networkAdapters = new List<NetworkAdapterInformation>();

            _isConnected = false;
            if (_server != null)
            {
                List<NetworkAdapterInformation> cachedNetworkAdapters;
                Exception exception;
                // The search object is disposed once the adapter list is read. A call that fails
                // without an exception leaves _isConnected false and shows no message.
                if (ServerHelpers.TryExecute(_server.Id, x =>
                {
                    using (var search = x.CreateNetworkDevicesSearch())
                        return search.GetNetworkAdapters();
                }, out cachedNetworkAdapters, out exception)
                    && cachedNetworkAdapters != null
                    )
                {
                    networkAdapters = cachedNetworkAdapters;
                    _isConnected = true;
                }
                else if (exception != null)
                {
                    DialogUtils.ShowError(exception.Message);
                }
            }

            // Every adapter starts selected.
            _networkAdapters.Reset(networkAdapters.Select(x => new Selectable<NetworkAdapterInformation>(x) { IsSelected = true }));
        }

        /// <summary>
        /// Expects one credential per line, split at the first comma into a leading part and the
        /// remainder. For example, "admin,pa,ss" gives "admin" and "pa,ss". Blank lines are
        /// dropped, and null or empty text is valid with no credentials. A line without a comma
        /// returns false, leaving only the credentials parsed before it in the list.
        /// </summary>
        private bool TryGetCredentials(string text, out IList<NetworkDevicesSearchCredential> credentials)
        {
            credentials = new List<NetworkDevicesSearchCredential>();
            if (string.IsNullOrEmpty(text))
                return true;

            string[] items = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in items)
            {
                int separatorIndex = item.IndexOf(",", 0, StringComparison.CurrentCulture);
                if (separatorIndex < 0)
                    return false;
                credentials.Add(new NetworkDevicesSearchCredential(item.Substring(0, separatorIndex), item.Substring(separatorIndex + 1)));
            }
            return true;
        }

        /// <summary>
        /// Expects comma-separated ports, and blank items are skipped. For example, "80, 443,,"
        /// gives 80 and 443. Null or empty text returns false. Text made only of commas or spaces
        /// returns true with an empty list.
        /// </summary>
        private bool TryGetPorts(string text, out IList<int> ports)
        {
            ports = new List<int>();
            if (string.IsNullOrEmpty(text)) return false;

            string[] items = text.Split(',');
            foreach (string item in items)
            {
                if (string.IsNullOrWhiteSpace(item)) continue;

                // The trimmed item must pass IsValidPort. int.TryParse then reads the untrimmed
                // item, which the default integer style accepts with surrounding spaces.
                if (!item.Trim().IsValidPort())
                    return false;
                int port;
                if (!int.TryParse(item, out port))
                    return false;
                ports.Add(port);
            }
            return true;
        }

        /// <summary>
        /// The parse results are ignored here, so the request relies on the OK command having
        /// validated first. Invalid text would yield only the entries parsed before the failure.
        /// </summary>
        public NetworkDevicesSearchRequest GetNetworkDevicesSearchRequest()
        {
            var request = new NetworkDevicesSearchRequest();

            IList<NetworkDevicesSearchCredential> credentials;
            TryGetCredentials(_credentials, out credentials);

            var ipRanges = new List<NetworkDevicesSearchIpRange>();

            // An IP range scan takes precedence over adapter scanning. With attached devices only,
            // no ranges are added.
            if (IsScanIpRange)
            {
                if (!string.IsNullOrEmpty(_fromIp))
                {
                    // An empty To IP is passed as an empty string rather than null.
                    ipRanges.Add(new NetworkDevicesSearchIpRange(_fromIp, _toIp ?? string.Empty));
                }
            }
            else if (IsScanNetworkAdapter)
            {
                // Each selected adapter becomes its own range, built from the adapter information.
                ipRanges.AddRange(_networkAdapters.Where(x => x.IsSelected).Select(selectedNetworkAdapter => new NetworkDevicesSearchIpRange(selectedNetworkAdapter.Value)));
            }

            request.Credentials.AddRange(credentials);
            request.IpRanges.AddRange(ipRanges);
            // The flag is false only in attached-devices-only mode, while credentials and ports
            // are still copied into the request.
            request.AllowNetworkDevicesSearch = IsScanIpRange || IsScanNetworkAdapter;

            IList<int> ports;
            TryGetPorts(_ports, out ports);
            request.Ports.AddRange(ports);

            return request;
        }
        #endregion
    }
}
