// Stands in for the central server client library's organization object (CentralServer.Organization).
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class Organization : TypedResource
    {
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.Organization; }
        }

        public override ResourceType Type
        {
            get { return ResourceType.Organization; }
        }
    }
}
