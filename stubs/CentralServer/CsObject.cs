// Stand-in for the central server client library's common base of its object classes: id, type,
// cloning and the update-request entry each object gives.
using System;
using Newtonsoft.Json;

namespace CentralServer
{
    public abstract class CsObject : ICSObject, ICloneable
    {
        public int Id { get; set; }

        [JsonIgnore]
        public abstract CSObjectTypes ObjectType { get; }

        public object Clone()
        {
            return CsObjectSerializer.Copy(this);
        }

        public UpdateRequestObject ToUpdateRequestObject()
        {
            return new UpdateRequestObject(this.IsNew() ? RequestOperationType.New : RequestOperationType.Update, this);
        }

        public UpdateRequestObject ToDeleteRequestObject()
        {
            return new UpdateRequestObject(RequestOperationType.Delete, this);
        }

        public override string ToString()
        {
            return GetType().Name + " " + Id;
        }
    }
}
