// Stand-in for the central server client library's RecordingStorageDirectory: one recording directory of a server's storage.
namespace CentralServer
{
    public class RecordingStorageDirectory
    {
        public int StorageId { get; set; }

        public string Path { get; set; }

        public long QuotaSpace { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
