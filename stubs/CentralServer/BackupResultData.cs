// Stand-in for the central server client library's BackupResultData: what a backup file holds (or why
// making one failed).
using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class BackupResultData
    {
        public bool Succeeded { get; set; }

        public int Error { get; set; }

        public string Path { get; set; }

        public DateTime Timestamp { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }

        public List<BackupFileInfo> Files { get; set; } = new List<BackupFileInfo>();
    }
}
