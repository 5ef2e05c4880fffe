// Stand-in for the central server client library's SendMailData: the mail a "send mail" action sends.
namespace CentralServer
{
    public class SendMailData
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public MailAttachmentModes AttachmentMode { get; set; }
    }
}
