// Stand-in for the central server client library's SendEventToClientData: what a send-to-client action shows.
namespace CentralServer
{
    public class SendEventToClientData
    {
        public string Message { get; set; }

        public SendEventToClientFlags Flags { get; set; }

        public int AudioId { get; set; }
    }
}
