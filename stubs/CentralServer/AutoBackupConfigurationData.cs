// Stand-in for the central server client library's AutoBackupConfigurationData: the server's automatic configuration backup settings and last result.
using System;
namespace CentralServer
{
    public class AutoBackupConfigurationData
    {
        public string Directory { get; set; }

        public int Interval { get; set; }

        public int HistoryDepth { get; set; }

        public double PreferredTime { get; set; }

        public DateTime LastTime { get; set; }

        public DateTime NextTime { get; set; }

        public int LastError { get; set; }
    }
}
