// Stand-in for the central server client library's DomainStatusDisconnectingEventArgs: a video domain connection ended or failed, with the error code.
namespace Quanelin
{
    public class DomainStatusDisconnectingEventArgs : System.EventArgs
    {
        public int ErrorCode { get; set; }
    }
}
