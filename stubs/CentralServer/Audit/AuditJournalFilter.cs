// Stand-in for the central server client library's AuditJournalFilter: which audit journal records to read (time span, classes, events, resources, limit).
using System.Collections.Generic;

namespace CentralServer.Audit
{
    public class AuditJournalFilter
    {
        public System.DateTime Since { get; set; }

        public System.DateTime Till { get; set; }

        public int Limit { get; set; }

        public List<EventClass> Classes { get; set; } = new List<EventClass>();

        public List<EventType> Events { get; set; } = new List<EventType>();

        public List<int> Resources { get; set; } = new List<int>();
    }
}
