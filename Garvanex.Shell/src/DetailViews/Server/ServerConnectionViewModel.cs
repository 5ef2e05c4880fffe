/*
 * Presents and edits the connection settings of one server, keeping every editable value in a
 * single held Connection that the properties read and write straight through. The constructor
 * starts with a blank Connection, registers the field validation rules and the change tracking,
 * and wires the network-selection command. Load then replaces the Connection and resolves its
 * network, after which the change baseline is reset. The network shown is kept in a separate field
 * that only Load and the change-network command assign, and NetworkId is kept in step with it.
 * Save adjusts the multicast flag to the session features and adds the Connection to the outgoing
 * request.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ServerConnectionViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Fields
        /// <summary>
        /// Holds every editable value; replaced wholesale in Load, so nothing should cache a
        /// reference to it across loads.
        /// </summary>
        private Connection _connection;
        /// <summary>
        /// Network assigned to the connection, or null when NetworkId is 0; drives the network
        /// title, image, public address and host-name rule.
        /// </summary>
        private global::CentralServer.Network _network;
        /// <summary>
        /// Server passed to Load; its Id becomes ResourceId of a newly built Connection.
        /// </summary>
        private CentralServer.Server _resource;
        #endregion

        #region ICommands
        public ICommand ChangeNetworkCommand { get; private set; }
        #endregion

        #region Constructor
        public ServerConnectionViewModel()
        {
            _connection = new Connection();

            // CanExecuteChangeNetworkCommand returns true, so the command is always enabled.
            ChangeNetworkCommand = new HardCommand(ExecuteChangeNetworkCommand, CanExecuteChangeNetworkCommand);
            RegisterCommand(ChangeNetworkCommand);

            // A literal IP address always passes; a host name such as "server01" passes only while
            // HasNetwork is false, so selecting a network can turn a valid host name into an
            // error.
            AddValidationRule(() => ServerIp, () => this, x => ValidationHelpers.IsValidIpAddress(x.ServerIp) || !HasNetwork && ValidationHelpers.IsValidHostName(x.ServerIp), x => Resources.ServerConnectionViewModel_IPAddressField_Error);
            // Port 0 is rejected here even if the general port check would pass it, since the CYNOTEC
            // port is required.
            AddValidationRule(() => ServerCynotecPort, () => this, x => x.ServerCynotecPort != 0, x => Resources.ServerConnectionViewModel_CYNOTECPortField_Error);
            // Second rule on the same property with the same message; together with the non-zero
            // rule above, both must hold.
            AddValidationRule(() => ServerCynotecPort, () => this, x => ValidationHelpers.IsValidPort(x.ServerCynotecPort), x => Resources.ServerConnectionViewModel_CYNOTECPortField_Error);
            AddValidationRule(() => ServerHttpPort, () => this, x => ValidationHelpers.IsValidPort(x.ServerHttpPort), x => Resources.ServerConnectionViewModel_HttpPortField_Error);
            // The public CYNOTEC port gets the same two rules as the server one: non-zero and a
            // valid port.
            AddValidationRule(() => InternetCynotecPort, () => this, x => x.InternetCynotecPort != 0, x => Resources.ServerConnectionViewModel_CYNOTECPortField_Error);
            AddValidationRule(() => InternetCynotecPort, () => this, x => ValidationHelpers.IsValidPort(x.InternetCynotecPort), x => Resources.ServerConnectionViewModel_CYNOTECPortField_Error);
            AddValidationRule(() => InternetHttpPort, () => this, x => ValidationHelpers.IsValidPort(x.InternetHttpPort), x => Resources.ServerConnectionViewModel_HttpPortField_Error);
            // Unlike the other ports, an SNMP port of 0 is accepted; any other value must pass the
            // port check.
            AddValidationRule(() => SnmpPort, () => this, x => x.SnmpPort == 0 || ValidationHelpers.IsValidPort(x.SnmpPort), x => Resources.ServerConnectionViewModel_SNMPPortField_Error);

            TrackChanges(() => ServerIp);
            TrackChanges(() => ServerHttpPort);
            TrackChanges(() => ServerCynotecPort);
            TrackChanges(() => InternetIp);
            TrackChanges(() => InternetCynotecPort);
            TrackChanges(() => InternetHttpPort);
            // The Connection itself and its NetworkId are tracked too, so replacing the object or
            // picking another network also counts as a change.
            TrackChanges(() => _connection);
            TrackChanges(() => _connection.NetworkId);
            TrackChanges(() => EnableMulticastMode);
            TrackChanges(() => SnmpPort);
            TrackChanges(() => SnmpCommunity);
        }
        #endregion

        #region Network Group
        [NotifyPropertyChanged(false)]

        public Image NetworkImage
        {
            get { return ImageHelper.GetImage16(_network, ResourceType.Network.GetImageType()); }
        }
        [NotifyPropertyChanged(false)]

        public string NetworkTitle
        {
            get { return _network.GetDisplayTitle(Resources.ServerConnectionViewModel_NetworkTitle); }
        }
        [NotifyPropertyChanged(false)]
        public bool HasNetwork
        {
            // An Id of 0 is treated the same as no network, matching how Load and the
            // change-network command map NetworkId 0 to null.
            get { return _network != null && _network.Id != 0; }
        }

        #endregion

        #region Connectivity

        #region Server Ip

        public string ServerIp
        {
            get { return _connection.Address; }
            set { SetProperty2(() => _connection.Address, x => _connection.Address = x, value, "ServerIp"); }
        }
        public int ServerCynotecPort
        {
            get { return _connection.CynotecPort; }
            set { SetProperty2(() => _connection.CynotecPort, x => _connection.CynotecPort = x, value, "ServerCynotecPort"); }
        }
        public int ServerHttpPort
        {
            get { return _connection.HttpPort; }
            set { SetProperty2(() => _connection.HttpPort, x => _connection.HttpPort = x, value, "ServerHttpPort"); }
        }

        #endregion

        #region Internet Ip
        [NotifyPropertyChanged(false)]
        public string InternetIp
        {
            // Read-only: the public address comes from the assigned network, not from the
            // Connection, and is empty when there is no network.
            get { return _network == null || _network.Id == 0 ? String.Empty : _network.PublicIp; }
        }
        public int InternetCynotecPort
        {
            get { return _connection.CynotecPortPublic; }
            set { SetProperty2(() => _connection.CynotecPortPublic, x => _connection.CynotecPortPublic = x, value, "InternetCynotecPort"); }
        }
        public int InternetHttpPort
        {
            get { return _connection.HttpPortPublic; }
            set { SetProperty2(() => _connection.HttpPortPublic, x => _connection.HttpPortPublic = x, value, "InternetHttpPort"); }
        }

        #endregion

        #region Mulicast
        public bool EnableMulticastMode
        {
            get
            {
                // MulticastMode is stored as an int; only 1 reads as enabled, so a stored 2 shows
                // as disabled.
                return _connection.MulticastMode == 1;
            }
            set
            {
                // Writes 1 or 0, so saving after a toggle normalises any other stored value.
                SetProperty2(() => _connection.MulticastMode, x => _connection.MulticastMode = x, value ? 1 : 0, "EnableMulticastMode");
            }
        }
        #endregion
        #region SNMP
        public int SnmpPort
        {
            get { return _connection.SnmpPort; }
            set { SetProperty2(() => _connection.SnmpPort, x => _connection.SnmpPort = x, value, "SnmpPort"); }
        }
        public string SnmpCommunity
        {
            get { return _connection.SnmpCommunity; }
            set { SetProperty2(() => _connection.SnmpCommunity, x => _connection.SnmpCommunity = x, value, "SnmpCommunity"); }
        }
        #endregion
        #endregion

        /// <inheritdoc />
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Server)resource;
            // Only the first Connection in the response is used. With no response or no
            // Connection, a new one is built with default ports (CYNOTEC 60554, HTTP 8080, same for
            // public) and tied to this server through ResourceId.
            _connection = response?.GetCsObjects<Connection>().FirstOrDefault() ?? new Connection
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                HttpPort = 8080,
                HttpPortPublic = 8080,
                CynotecPortPublic = 60554,
                CynotecPort = 60554,
                ResourceId = _resource.Id,
            };

            // A NetworkId of 0 skips the lookup and leaves the network null.
            _network = _connection.NetworkId == 0 ? null : Globals.CurrentSession.DataReader.GetData<global::CentralServer.Network>().GetValueOrDefault(_connection.NetworkId);

            // Runs after both fields are assigned, so the loaded values form the baseline and do
            // not show as unsaved edits.
            ResetChanges();
            UpdateState();
        }

        /// <inheritdoc />
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var server = (CentralServer.Server)resource;

            // Without the Multicast feature the flag is forced to 0 through the property setter
            // before serialising, so such sessions never save multicast as enabled.
            if (!Globals.CurrentSession.Features.Contains(Feature.Multicast))
                EnableMulticastMode = false;

            // Must come after the multicast adjustment, because the Connection is turned into a
            // request object at this point.
            request.UpdateRequestObjects.Add(_connection.ToUpdateRequestObject());
        }

        /// <summary>
        /// Determines whether the change network command can be executed.
        /// </summary>
        public bool CanExecuteChangeNetworkCommand()
        {
            return true;
        }

        /// <summary>
        /// Executes the change network command.
        /// </summary>
        public void ExecuteChangeNetworkCommand()
        {
            // The current network is passed in as the starting selection; the dialog replaces it
            // through the ref argument.
            IResource newItem = _network;
            if (Utils.SelectNetwork(ref newItem))
            {
                // The chosen item is fetched again from the cache by Id; if it is not cached, the
                // network becomes null and NetworkId drops to 0.
                _network = Globals.CurrentSession.DataReader.GetCachedItem<global::CentralServer.Network>(newItem.Id);
                _connection.NetworkId = _network == null ? 0 : _network.Id;
                // NetworkId is assigned directly rather than through a property setter, so this
                // call is what refreshes the dependent values.
                UpdateState();
            }
        }

        /// <summary>
        /// Explicit interface member that reports the base class validation result.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid
        {
            get
            {
                return base.IsValid;
            }
        }
    }
}
