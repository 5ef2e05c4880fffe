// Stand-in for the central server client library's ScheduledEventData: the times (seconds since the week's start) a scheduled event fires.
using System.Collections.Generic;

namespace CentralServer
{
    public class ScheduledEventData
    {
        public List<int> Times { get; set; } = new List<int>();
    }
}
