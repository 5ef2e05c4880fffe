// Stand-in for the central server client library's RunProgramWindowMode: how a program started by an action shows its window.
namespace CentralServer
{
    public enum RunProgramWindowMode
    {
        Normal = 0,
        Hidden = 1,
        Minimized = 2,
    }
}
