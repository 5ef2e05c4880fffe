// Stand-in for the central server client library's UserConnectionTypes: what kind of client a user session is.
namespace CentralServer
{
    public enum UserConnectionTypes
    {
        Client = 0,
        Console = 1,
        Device = 2,
        ExternalService = 3,
        VideoWall = 4,
        Mobile = 5,
    }
}
