// Stand-in for the central server client library's InstallationPackages: the installation packages the server distributes.
namespace CentralServer
{
    public enum InstallationPackages
    {
        Console32 = 0,
        Console64 = 1,
        Monitor32 = 2,
        Monitor64 = 3,
        Recording32 = 4,
        Recording64 = 5,
        ServerX86 = Recording32,
        ServerX64 = Recording64,
        ConsoleX86 = Console32,
        ConsoleX64 = Console64,
        MonitorX86 = Monitor32,
        MonitorX64 = Monitor64,
        RecordingX86 = Recording32,
        RecordingX64 = Recording64,
    }
}
