// Stand-in for the central server client library's RunProgramData: the program a "run program" action starts.
namespace CentralServer
{
    public class RunProgramData
    {
        public string FilePath { get; set; }

        public string Arguments { get; set; }

        public RunProgramWindowMode WindowMode { get; set; }
    }
}
