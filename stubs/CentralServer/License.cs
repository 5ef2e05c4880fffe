// Stand-in for the central server client library's License: the licence the server runs under.
// The stand-in's server grants no paid feature (see Hosting/CentralServerHost).
using System;

namespace CentralServer
{
    public class License
    {
        public LicenseTypes Type { get; set; }

        public LicenseFeatures FeatureFlags { get; set; }

        public int ChannelCount { get; set; }

        public Guid PurchaseId { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public DateTime? EndOfSupportDate { get; set; }
    }
}
