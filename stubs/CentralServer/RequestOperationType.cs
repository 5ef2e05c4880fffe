// Stand-in for the central server client library's RequestOperationType: what an update request does with its object.
namespace CentralServer
{
    public enum RequestOperationType
    {
        New = 0,
        Update = 1,
        Delete = 2,
        Add = 3,
        AddCSObject = 4,
        Create = 5,
        Insert = 6,
        Merge = 7,
        RemoveCSObject = 8,
        UpdateCSObject = 9,
        Write = 10,
    }
}
