// Stands in for the central server client library's device model (CentralServer.DeviceModel).
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class DeviceModel : CsObject
    {
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.DeviceModel; }
        }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Vendor { get; set; }

        [DataMember]
        public int ChannelCount { get; set; }

        [DataMember]
        public string DriverData { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
