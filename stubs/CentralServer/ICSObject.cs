// Stand-in for the central server client library's ICSObject: any object the central server stores.
namespace CentralServer
{
    public interface ICSObject
    {
        int Id { get; set; }

        bool IsNew();

        CSObjectTypes ObjectType { get; }

        object Clone();
    }
}
