// Stand-in for the central server client library's InstallationTaskRequest: a command for the remote installation task of one server.
using System;
namespace CentralServer
{
    public class InstallationTaskRequest
    {
        public int ObjectId { get; set; }

        public InstallationTaskCommands Command { get; set; }

        public int TargetArhitecture { get; set; }

        public Version TargetVersion { get; set; }
    }
}
