// Stands in for the central server client library's common object base.
using System.Runtime.Serialization;

namespace CentralServer
{
    /// <summary>
    /// Base of the model objects: an id (negative or zero while the object exists only on the client) and a
    /// member-wise clone.
    /// </summary>
    [DataContract]
    public abstract class CsObject : ICSObject
    {
        [DataMember]
        public int Id { get; set; }

        public abstract CSObjectTypes ObjectType { get; }

        public bool IsNew
        {
            get { return Id <= 0; }
        }

        public virtual ICSObject Clone()
        {
            return (ICSObject)MemberwiseClone();
        }
    }
}
