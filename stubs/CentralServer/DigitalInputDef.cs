// Stand-in for the central server client library's DigitalInputDef: a digital input of a channel and the modes it offers.
using System.Collections.Generic;

namespace CentralServer
{
    public class DigitalInputDef
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public List<TitleIdPair> Modes { get; set; } = new List<TitleIdPair>();
    }
}
