// Stand-in for the central server client library's Channel: archive statistics of one channel (its streams).
using System.Collections.Generic;

namespace CentralServer.ArchiveStatistic
{
    public class Channel
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public List<Stream> Streams { get; set; } = new List<Stream>();
    }
}
