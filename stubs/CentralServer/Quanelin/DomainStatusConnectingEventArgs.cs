// Stand-in for the central server client library's DomainStatusConnectingEventArgs: a video domain connection was made.
namespace Quanelin
{
    public class DomainStatusConnectingEventArgs : System.EventArgs
    {
        public string Host { get; set; }
    }
}
