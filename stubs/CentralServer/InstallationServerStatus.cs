// Stand-in for the central server client library's InstallationServerStatus: the remote installation state of one server.
namespace CentralServer
{
    public class InstallationServerStatus
    {
        public int ObjectId { get; set; }

        public int ConnectionResult { get; set; }

        public InstallationStates InstalationStateResult { get; set; }

        public int RemoteResultCode { get; set; }

        public string RemoteMessageText { get; set; }
    }
}
