// Stand-in for the central server client library's InstallationStates: the state of a remote installation task.
namespace CentralServer
{
    public enum InstallationStates
    {
        None = 0,
        Free = 1,
        ProblemApplied = 2,
    }
}
