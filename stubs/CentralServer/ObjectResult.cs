// Stand-in for the central server client library's ObjectResult: the objects a read returned.
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class ObjectResult
    {
        readonly List<ICSObject> _objects;

        public ObjectResult()
            : this(new List<ICSObject>())
        {
        }

        public ObjectResult(IEnumerable<ICSObject> objects)
        {
            _objects = objects.ToList();
        }

        public IList<ICSObject> Objects
        {
            get { return _objects; }
        }

        public IList<ICSObject> GetCsObjects()
        {
            return _objects.ToList();
        }

        public IList<T> GetCsObjects<T>()
        {
            return _objects.OfType<T>().ToList();
        }

        public IList<ICSObject> GetCsObjects(CSObjectTypes type)
        {
            return _objects.Where(x => x.ObjectType == type).ToList();
        }
    }
}
