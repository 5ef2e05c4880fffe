// Stands in for the central server client library's object interface (CentralServer.ICSObject).
namespace CentralServer
{
    /// <summary>An object of the server's configuration model.</summary>
    public interface ICSObject
    {
        int Id { get; set; }

        CSObjectTypes ObjectType { get; }

        bool IsNew { get; }

        ICSObject Clone();
    }
}
