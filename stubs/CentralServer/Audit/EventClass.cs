// Stand-in for the central server client library's EventClass: the classes of audit journal records.
namespace CentralServer.Audit
{
    public enum EventClass
    {
        SystemEvents = 0,
        ConfigurationActions = 1,
        OperatorActions = 2,
        AccessControl = 3,
        AccessGranted = 4,
        AccessDenied = 5,
    }
}
