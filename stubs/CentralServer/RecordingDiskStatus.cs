// Stand-in for the central server client library's RecordingDiskStatus: free and total space of one recording directory.
namespace CentralServer
{
    public class RecordingDiskStatus
    {
        public int StorageId { get; set; }

        public string Path { get; set; }

        public int ErrorCode { get; set; }

        public long FreeSpaceMB { get; set; }

        public long TotalSpaceMB { get; set; }
    }
}
