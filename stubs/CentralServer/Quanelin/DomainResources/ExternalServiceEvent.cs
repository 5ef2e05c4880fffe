// Stand-in for the central server client library's ExternalServiceEvent: an event an external service raised.
namespace Quanelin.DomainResources
{
    public class ExternalServiceEvent
    {
        public int ServiceId { get; set; }

        public string EventId { get; set; }

        public string Text { get; set; }
    }
}
