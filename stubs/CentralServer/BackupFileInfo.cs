// Stand-in for the central server client library's entry of one data group inside a backup file.
namespace CentralServer
{
    public class BackupFileInfo
    {
        public BackupFileGroup Group { get; set; }

        public string Name { get; set; }
    }
}
