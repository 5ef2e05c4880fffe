// Stand-in for the central server client library's Storage: archive statistics of one storage (its channels).
using System.Collections.Generic;

namespace CentralServer.ArchiveStatistic
{
    public class Storage
    {
        public string Path { get; set; }

        public int ErrorCode { get; set; }

        public List<Channel> Channels { get; set; } = new List<Channel>();
    }
}
