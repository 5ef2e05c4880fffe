// Stand-in for the central server client library's DataSourceProfilePosConfig: how a POS data feed's
// text is split into lines and which rules mark transaction start/end, extract ids and keep lines.
using System.Collections.Generic;

namespace CentralServer
{
    public class DataSourceProfilePosConfig
    {
        public int CharacterSet { get; set; }

        public string LineSeparator { get; set; }

        public List<Rule> Rules { get; set; } = new List<Rule>();

        /// <summary>One rule: what it does (StartRecord, EndRecord, ExtractId, Save) and how it matches (RegExp, IgnoreCase).</summary>
        public class Rule
        {
            public PosConfigRuleFlags Flags { get; set; }

            public string Text { get; set; }
        }
    }
}
