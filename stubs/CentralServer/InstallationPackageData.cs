// Stand-in for the central server client library's InstallationPackageData: an installation package the server distributes to remote machines.
namespace CentralServer
{
    public class InstallationPackageData
    {
        public string Path { get; set; }

        public string Version { get; set; }

        public string Md5 { get; set; }

        public string OriginalFileName { get; set; }
    }
}
