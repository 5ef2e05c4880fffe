// Stand-in for the central server client library's MailAttachmentModes: what a mail sent by an action carries along.
namespace CentralServer
{
    public enum MailAttachmentModes
    {
        None = 0,
        Snapshot = 1,
    }
}
