// Stands in for the central server client library's licence answer (CentralServer.License).
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class License
    {
        [DataMember]
        public LicenseTypes Type { get; set; }

        [DataMember]
        public LicenseFeatures FeatureFlags { get; set; }

        [DataMember]
        public int ChannelCount { get; set; }
    }
}
