// Stand-in for the central server client library's ObjectRequestEx: objects of the listed types,
// limited to those belonging to the listed resources; with no types, the listed resources themselves;
// with no resources, every object of the types.
using System.Collections.Generic;

namespace CentralServer
{
    public class ObjectRequestEx
    {
        public ObjectRequestEx()
        {
            Resources = new List<IResource>();
            ObjectTypes = new List<CSObjectTypes>();
        }

        public List<IResource> Resources { get; private set; }

        public List<CSObjectTypes> ObjectTypes { get; private set; }
    }
}
