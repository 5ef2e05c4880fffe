// Stand-in for the central server client library's MailServer: an SMTP server mail actions send through.
namespace CentralServer
{
    public class MailServer : CsResource
    {
        public override ResourceType Type { get { return ResourceType.MailServer; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.MailServer; } }

        public string Host { get; set; }

        public int Port { get; set; }

        public MailServerSecurityMode SecurityMode { get; set; }

        public string Sender { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public int AgregationCount { get; set; }

        public int AgregationTime { get; set; }
    }
}
