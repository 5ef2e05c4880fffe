// Stands in for the central server client library's object kinds (CentralServer.CSObjectTypes).
namespace CentralServer
{
    public enum CSObjectTypes
    {
        Undefined = 0,
        None = Undefined,
        Resource,
        Server,
        User,
        UserGroup,
        Device,
        DeviceChannel,
        Channel = DeviceChannel,
        Organization,
        Relation,
        TimeZone,
        DeviceModel
    }
}
