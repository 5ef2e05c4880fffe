// Stand-in for the central server's archive index: the streams of one channel recorded in one storage.
using System.Collections.Generic;

namespace CentralServer.Hosting
{
    internal class ArchiveEntry
    {
        public int ChannelId { get; set; }

        public int StorageId { get; set; }

        public List<ArchiveStatistic.Stream> Streams { get; set; } = new List<ArchiveStatistic.Stream>();
    }
}
