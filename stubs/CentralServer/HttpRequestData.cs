// Stand-in for the central server client library's HttpRequestData: the HTTP request an action sends.
namespace CentralServer
{
    public class HttpRequestData
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string Path { get; set; }

        public string User { get; set; }

        public string Password { get; set; }
    }
}
