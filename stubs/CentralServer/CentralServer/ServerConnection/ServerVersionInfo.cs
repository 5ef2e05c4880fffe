// Stands in for the server's version answer (Connection.GetServerVersionInfo).
using System;

namespace CentralServer.ServerConnection
{
    public class ServerVersionInfo
    {
        public Version ProductVersion { get; set; }
    }
}
