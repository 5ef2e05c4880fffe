// Stand-in for the central server client library's DataSourceProfilePosConfig: the POS parsing rules of a data-source profile.
using System.Collections.Generic;

namespace CentralServer
{
    public class DataSourceProfilePosConfig
    {
        public int CharacterSet { get; set; }

        public string LineSeparator { get; set; }

        public List<PosData> Rules { get; set; } = new List<PosData>();
    }
}
