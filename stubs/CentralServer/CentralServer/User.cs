// Stands in for the central server client library's user object (CentralServer.User).
using System.Runtime.Serialization;

namespace CentralServer
{
    [DataContract]
    public class User : TypedResource
    {
        public override CSObjectTypes ObjectType
        {
            get { return CSObjectTypes.User; }
        }

        public override ResourceType Type
        {
            get { return ResourceType.User; }
        }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string EMail { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public UserFlags Flags { get; set; }

        /// <summary>True for the built-in administrators; the server stand-in reads it from the seed file.</summary>
        [DataMember]
        public bool IsAdministrator { get; set; }
    }
}
