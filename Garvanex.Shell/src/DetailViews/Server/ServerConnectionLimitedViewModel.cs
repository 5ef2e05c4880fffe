/*
 * Edits one server connection through bindable properties that read and write fields of a single
 * connection object; the constructor registers validation and change tracking on them. Load
 * replaces that object with the first connection in a response, or builds one with default ports,
 * looks up its network for the public address, then resets changes and updates state. Save may
 * force multicast off and appends the connection to the update request. Until Load runs, Save
 * would send the empty connection made in the constructor.
 */
using System.Linq;
using Garvanex.Data;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ServerConnectionLimitedViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private CentralServer.Connection _connection;
        private CentralServer.Network _network;
        private CentralServer.Server _resource;

        public ServerConnectionLimitedViewModel()
        {
            // A placeholder so the property getters and the change tracking below have an object
            // to read before Load assigns the real one.
            _connection = new CentralServer.Connection();

            // Zero is rejected for the CYNOTEC port on top of the range check, while the SNMP port
            // below accepts zero as a legitimate value.
            AddValidationRule(() => ServerCynotecPort, () => this, x => x.ServerCynotecPort != 0, x => Resources.ServerConnectionLimitedViewModel_CYNOTECPortField_Error);
            AddValidationRule(() => ServerCynotecPort, () => this, x => x.ServerCynotecPort.IsValidPort(), x => Resources.ServerConnectionLimitedViewModel_CYNOTECPortField_Error);
            AddValidationRule(() => ServerHttpPort, () => this, x => x.ServerHttpPort.IsValidPort(), x => Resources.ServerConnectionViewModel_HttpPortField_Error);
            AddValidationRule(() => SnmpPort, () => this, x => x.SnmpPort == 0 || x.SnmpPort.IsValidPort(), x => Resources.ServerConnectionViewModel_SNMPPortField_Error);

            TrackChanges(() => ServerIp);
            TrackChanges(() => ServerHttpPort);
            TrackChanges(() => ServerCynotecPort);
            TrackChanges(() => InternetIp);
            TrackChanges(() => InternetCynotecPort);
            TrackChanges(() => InternetHttpPort);
            TrackChanges(() => _connection);
            // Both the field and its NetworkId are registered, since NetworkId has no wrapping
            // property in this class.
            TrackChanges(() => _connection.NetworkId);
            TrackChanges(() => EnableMulticastMode);
            TrackChanges(() => SnmpPort);
            TrackChanges(() => SnmpCommunity);
        }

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

        public string InternetIp
        {
            // Read-only and derived from the looked-up network: it is empty when no network was
            // found or its Id is 0, and it changes only when Load sets _network.
            get { return _network != null && _network.Id != 0 ? _network.PublicIp : ""; }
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

        public bool EnableMulticastMode
        {
            // The stored value is an int, and only exactly 1 reads as true; a stored 2 reads as
            // false, and setting false writes 0.
            get { return _connection.MulticastMode == 1; }
            set { SetProperty2(() => _connection.MulticastMode, x => _connection.MulticastMode = x, value ? 1 : 0, "EnableMulticastMode"); }
        }

        #region ICSObjectPageViewModel Members

        /// <summary>
        /// Takes the first connection found in the response; if there is none, a new one is built
        /// with default ports, for example 8080 for HTTP and 60554 for CYNOTEC on both the local and
        /// the public side.
        /// </summary>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = (CentralServer.Server)resource;
            // A null response takes the same path as a response with no connection, so a new
            // connection is built below.
            _connection = response != null ? response.GetCsObjects<CentralServer.Connection>().FirstOrDefault() : null;

            if (_connection == null)
            {
                // The new connection gets a fresh Id from the session's object factory and is tied
                // to the server through ResourceId; SNMP port, community and multicast keep their
                // defaults.
                _connection = new CentralServer.Connection
                {
                    Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                    HttpPort = 8080,
                    HttpPortPublic = 8080,
                    CynotecPortPublic = 60554,
                    CynotecPort = 60554,
                    ResourceId = _resource.Id,
                };
            }

            // NetworkId 0 means no network and skips the lookup; an id missing from the data
            // leaves the default value, so InternetIp falls back to an empty string.
            _network = _connection.NetworkId != 0 ? Globals.CurrentSession.DataReader.GetData<CentralServer.Network>().GetValueOrDefault(_connection.NetworkId) : null;
            // Runs after both fields are set, so the tracked baseline is the loaded connection
            // rather than the placeholder.
            ResetChanges();
            UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
            var server = (CentralServer.Server)resource;

            // Going through the property setter keeps the change flowing through SetProperty2, so
            // a stored multicast flag is cleared before the connection is serialized.
            if (Globals.CurrentSession.Features.Contains(Feature.Multicast) == false)
            {
                EnableMulticastMode = false;
            }

            // Only the connection is written; the server and the network are not added to the
            // request.
            request.UpdateRequestObjects.Add(_connection.ToUpdateRequestObject());
        }

        /// <summary>
        /// Forwards to the inherited IsValid, which the rules added in the constructor feed.
        /// </summary>
        bool IGarvanexPageViewModel.IsValid { get { return IsValid; } }
        #endregion
    }
}
