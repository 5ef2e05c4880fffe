// Stand-in for the central server client library's EventSubclass: the subclasses of audit journal records.
namespace CentralServer.Audit
{
    public enum EventSubclass
    {
        None = 0,
        Login = 1,
        Logout = 2,
        ObjectCreated = 3,
        ObjectChanged = 4,
        ObjectDeleted = 5,
        Test = 6,
    }
}
