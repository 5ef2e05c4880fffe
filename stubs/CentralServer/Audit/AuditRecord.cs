// Stand-in for the central server client library's AuditRecord: one audit journal record.
namespace CentralServer.Audit
{
    public class AuditRecord
    {
        public int Id { get; set; }

        public System.DateTime Time { get; set; }

        public int ServerId { get; set; }

        public EventClass Class { get; set; }

        public EventSubclass Subclass { get; set; }

        public EventType Event { get; set; }

        public int ObjectId { get; set; }

        public string ObjectName { get; set; }

        public int TargetId { get; set; }

        public string TargetName { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public int Number1 { get; set; }

        public int Number2 { get; set; }

        public System.DateTime Date1 { get; set; }

        public System.DateTime Date2 { get; set; }
    }
}
