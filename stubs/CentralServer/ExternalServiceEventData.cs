// Stand-in for the central server client library's ExternalServiceEventData: the external-service event an event listens to.
namespace CentralServer
{
    public class ExternalServiceEventData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
