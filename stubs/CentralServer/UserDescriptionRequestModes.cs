// Stand-in for the central server client library's UserDescriptionRequestModes: whether a bookmark asks the user for a description.
namespace CentralServer
{
    public enum UserDescriptionRequestModes
    {
        NotRequest = 0,
        Request = 1,
    }
}
