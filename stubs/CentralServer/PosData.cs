// Stand-in for the central server client library's PosData: one line of a POS data feed as the parser
// read it (the transaction it belongs to, the rules it matched, its text).
namespace CentralServer
{
    public class PosData
    {
        public string DataId { get; set; }

        public PosConfigRuleFlags Flags { get; set; }

        public string Text { get; set; }
    }
}
