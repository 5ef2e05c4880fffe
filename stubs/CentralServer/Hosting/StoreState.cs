// Stand-in for the central server's configuration database: the state the in-process server keeps in
// its data folder (objects, password hashes, local server settings; what its devices report: digital
// inputs/outputs by device model id, PTZ presets and VCA rules by channel id; the directory's groups; the
// recorded archive; no licence).
using System.Collections.Generic;

namespace CentralServer.Hosting
{
    internal class StoreState
    {
        public int NextId { get; set; } = 1000;

        public List<CsObject> Objects { get; set; } = new List<CsObject>();

        public Dictionary<int, PasswordRecord> Passwords { get; set; } = new Dictionary<int, PasswordRecord>();

        public LocalServerConfig LocalConfig { get; set; } = new LocalServerConfig();

        public List<DeviceModel> DeviceModels { get; set; } = new List<DeviceModel>();

        public List<AuditRecordData> Audit { get; set; } = new List<AuditRecordData>();

        public Dictionary<string, string> Settings { get; set; } = new Dictionary<string, string>();

        public Dictionary<int, List<DigitalInputDef>> DigitalInputs { get; set; } = new Dictionary<int, List<DigitalInputDef>>();

        public Dictionary<int, List<DigitalOutputDef>> DigitalOutputs { get; set; } = new Dictionary<int, List<DigitalOutputDef>>();

        public Dictionary<int, List<PTZPresetDef>> PtzPresets { get; set; } = new Dictionary<int, List<PTZPresetDef>>();

        public Dictionary<int, List<VcaRuleDef>> VcaRules { get; set; } = new Dictionary<int, List<VcaRuleDef>>();

        public List<ExternalUserGroup> ExternalUserGroups { get; set; } = new List<ExternalUserGroup>();

        public List<ArchiveEntry> Archive { get; set; } = new List<ArchiveEntry>();
    }
}
