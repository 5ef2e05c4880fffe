// Stand-in for the central server client library's ExternalServiceActionData: the external-service action an action runs.
namespace CentralServer
{
    public class ExternalServiceActionData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
