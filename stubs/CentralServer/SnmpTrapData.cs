// Stand-in for the central server client library's SnmpTrapData: the SNMP trap an action sends.
namespace CentralServer
{
    public class SnmpTrapData
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string Community { get; set; }

        public string TrapOid { get; set; }

        public string Message { get; set; }
    }
}
