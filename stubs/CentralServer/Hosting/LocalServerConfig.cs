// Stand-in for the local server's own settings (what the installed server reads at start: name, port,
// product type, whether it is configured, database version).
using System;

namespace CentralServer.Hosting
{
    internal class LocalServerConfig
    {
        public string Name { get; set; } = "Central server";

        public int Port { get; set; } = 60554;

        public Guid ServerGuid { get; set; } = Guid.NewGuid();

        public int ServerId { get; set; } = 1;

        public ProductTypes ProductType { get; set; } = ProductTypes.SYS_PT_DEMO;

        public Vendors Vendor { get; set; } = Vendors.LREC;

        public bool IsConfigured { get; set; } = true;

        public int DatabaseVersion { get; set; } = 68;

        public string ProductVersion { get; set; } = "4.5.0.0";
    }
}
