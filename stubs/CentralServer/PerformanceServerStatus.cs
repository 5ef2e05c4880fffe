// Stand-in for the central server client library's PerformanceServerStatus: performance counters of a server process or client session.
using System.Collections.Generic;

namespace CentralServer
{
    public class PerformanceServerStatus
    {
        public Dictionary<PerformanceItemTypes, long> PerformanceValues { get; set; } = new Dictionary<PerformanceItemTypes, long>();
    }
}
