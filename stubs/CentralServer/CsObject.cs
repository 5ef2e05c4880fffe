// Stand-in for the central server client library's common base of its object classes: id, type,
// cloning and the update-request entry each object gives.
using System;
using Newtonsoft.Json;

namespace CentralServer
{
    public abstract class CsObject : ICSObject, ICloneable
    {
        public int Id { get; set; }

        /// <summary>Objects not yet stored carry an id of zero or below (temporary client ids).</summary>
        public bool IsNew()
        {
            return Id <= 0;
        }

        [JsonIgnore]
        public abstract CSObjectTypes ObjectType { get; }

        public object Clone()
        {
            return CsObjectSerializer.Copy(this);
        }

        public UpdateRequestObject ToUpdateRequestObject()
        {
            return new UpdateRequestObject(IsNew() ? RequestOperationType.New : RequestOperationType.Update, this);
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
