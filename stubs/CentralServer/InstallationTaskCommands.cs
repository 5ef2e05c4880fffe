// Stand-in for the central server client library's InstallationTaskCommands: commands for a remote installation task.
namespace CentralServer
{
    public enum InstallationTaskCommands
    {
        Install = 0,
        Reinstall = 1,
        Add = 2,
        Break = 3,
        Cancel = Break,
    }
}
