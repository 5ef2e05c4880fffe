// Stand-in for the central server client library's DataSourceComPortConfig: the serial-port settings of a data source.
namespace CentralServer
{
    public class DataSourceComPortConfig
    {
        public string ComPort { get; set; }

        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public int Parity { get; set; }

        public int StopBits { get; set; }
    }
}
