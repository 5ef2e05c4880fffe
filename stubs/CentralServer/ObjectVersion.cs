// Stand-in for the central server client library's ObjectVersion: one object type (and the version the
// client holds) in a plain ObjectRequest.
namespace CentralServer
{
    public class ObjectVersion
    {
        public CSObjectTypes CSObjectType { get; set; }

        public int Version { get; set; }
    }
}
