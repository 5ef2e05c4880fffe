// Stand-in for the central server client library's PerformanceItemTypes: the performance counters a server or session reports.
namespace CentralServer
{
    public enum PerformanceItemTypes
    {
        CpuLoad = 0,
        MaxNetworkLoad = 1,
        MemoryLoad = 2,
        MemoryPhysAvailable = 3,
        MemoryPhysTotal = 4,
        NetworkTransferRate = 5,
        ProcessCpuLoad = 6,
        ProcessMemoryPrivateWorkingSet = 7,
        ProcessMemoryWorkingSet = 8,
        ProcessUptime = 9,
    }
}
