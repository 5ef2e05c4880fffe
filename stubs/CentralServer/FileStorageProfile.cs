// Stand-in for the central server client library's FileStorageProfile: a file storage profile (its own kind of object; the console lists the kind).
namespace CentralServer
{
    public class FileStorageProfile : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.FileStorageProfile; } }
    }
}
