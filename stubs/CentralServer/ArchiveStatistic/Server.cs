// Stand-in for the central server client library's Server: archive statistics of one server (its storages).
using System.Collections.Generic;

namespace CentralServer.ArchiveStatistic
{
    public class Server
    {
        public int Id { get; set; }

        public System.DateTime UpdateTime { get; set; }

        public List<Storage> Storages { get; set; } = new List<Storage>();
    }
}
