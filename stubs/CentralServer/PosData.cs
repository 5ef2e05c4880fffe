// Stand-in for the central server client library's PosData: one POS parsing rule (text pattern, flags, data id).
namespace CentralServer
{
    public class PosData
    {
        public int DataId { get; set; }

        public PosConfigRuleFlags Flags { get; set; }

        public string Text { get; set; }
    }
}
