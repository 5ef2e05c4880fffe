// Stand-in for the central server's configuration database: the state the in-process server keeps in
// its data folder (objects, password hashes, local server settings; no licence).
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
    }
}
