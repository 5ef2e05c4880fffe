// Stand-in for the central server client library's MailServerSecurityMode: how a mail server connection is secured.
namespace CentralServer
{
    public enum MailServerSecurityMode
    {
        None = 0,
        SSL = 1,
        TLS = 2,
    }
}
