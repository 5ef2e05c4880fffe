// Stand-in for the central server client library's FileStorageProfile: a file storage profile (listed in the client's kind catalogue; no page edits it).
namespace CentralServer
{
    public class FileStorageProfile : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.FileStorageProfile; } }
    }
}
