// Stands in for the central server client library's object read answer (CentralServer.ObjectResult).
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class ObjectResult
    {
        public ObjectResult(IEnumerable<ICSObject> objects)
        {
            Objects = objects.ToList();
        }

        public IList<ICSObject> Objects { get; private set; }

        public IEnumerable<T> GetCsObjects<T>()
        {
            return Objects.OfType<T>();
        }
    }
}
