using CentralServer;

namespace Garvanex.Data
{
    /// <summary>A resource the client makes up itself, such as the "none" choice of a picker (id 0).</summary>
    public class DefaultResource : IResource, ICsObjectSurrogate
    {
        private readonly CSObjectTypes _objectType;

        public DefaultResource(CSObjectTypes objectType, ResourceType type, string title, int id = 0)
        {
            _objectType = objectType;
            Type = type;
            Title = title;
            Id = id;
        }

        public int Id { get; set; }

        public bool IsNew()
        {
            return false;
        }

        public CSObjectTypes ObjectType
        {
            get { return _objectType; }
        }

        public ResourceType Type { get; private set; }

        public string Title { get; set; }

        public int OrganizationId { get; set; }

        public bool IsSystemObject
        {
            get { return true; }
        }

        /// <summary>A made-up choice has no icon of its own.</summary>
        public bool ShowIcon
        {
            get { return false; }
        }

        /// <summary>The "none" choice (id 0) is the default one.</summary>
        public bool IsDefault
        {
            get { return Id == 0; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
