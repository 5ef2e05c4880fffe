// Stand-in for the central server's audit journal rows as the in-process server stores them.
using System;

namespace CentralServer.Hosting
{
    internal class AuditRecordData
    {
        public int Id { get; set; }

        public DateTime Time { get; set; }

        public int ServerId { get; set; }

        public int UserId { get; set; }

        public string Class { get; set; }

        public string Event { get; set; }

        public int ObjectId { get; set; }

        public string ObjectName { get; set; }

        public string Text { get; set; }
    }
}
