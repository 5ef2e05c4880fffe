// Stands in for the central server client library's update operations (CentralServer.RequestOperationType).
namespace CentralServer
{
    public enum RequestOperationType
    {
        AddCSObject = 1,
        Add = AddCSObject,
        New = AddCSObject,
        Create = AddCSObject,
        Insert = AddCSObject,
        UpdateCSObject = 2,
        Update = UpdateCSObject,
        Write = UpdateCSObject,
        Merge = UpdateCSObject,
        RemoveCSObject = 3,
        Delete = RemoveCSObject
    }
}
