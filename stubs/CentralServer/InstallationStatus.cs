// Stand-in for the central server client library's InstallationStatus: the state of remote installation tasks per server.
using System.Collections.Generic;

namespace CentralServer
{
    public class InstallationStatus
    {
        public List<InstallationServerStatus> ServerStatuses { get; set; } = new List<InstallationServerStatus>();
    }
}
