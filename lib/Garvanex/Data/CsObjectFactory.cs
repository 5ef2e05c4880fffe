using CentralServer;

namespace Garvanex.Data
{
    /// <summary>Makes client-side objects with ids from one generator.</summary>
    public class CsObjectFactory
    {
        private readonly IdGenerator _idGenerator;

        public CsObjectFactory(IdGenerator idGenerator)
        {
            _idGenerator = idGenerator;
        }

        public int GetNextId()
        {
            return _idGenerator.GetNextId();
        }

        /// <summary>A stand-in row for a resource id that is not (or no longer) in the configuration.</summary>
        public Resource GetUnknownResource(int id)
        {
            return new Resource { Id = id, Type = ResourceType.Undefined, Title = string.Format("<{0}>", id) };
        }
    }
}
