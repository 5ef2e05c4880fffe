// Stand-in for the central server client library's DataSource: a text/POS data feed received by a server.
namespace CentralServer
{
    public class DataSource : CsResource
    {
        public override ResourceType Type { get { return ResourceType.DataSource; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.DataSource; } }

        public bool Enabled { get; set; }

        public DataSourceTypes DataSourceType { get; set; }

        public int ProfileId { get; set; }

        public int ServerId { get; set; }

        public string Config { get; set; }

        public DataSource CloneEx() { return (DataSource)Clone(); }

        public DataSourceNetworkConfig GetConfigAsNetwork() { return ParameterHelper.Deserialize<DataSourceNetworkConfig>(DataSourceType == DataSourceTypes.TCP || DataSourceType == DataSourceTypes.UDP ? Config : null); }

        public DataSourceComPortConfig GetConfigAsComport() { return ParameterHelper.Deserialize<DataSourceComPortConfig>(DataSourceType == DataSourceTypes.ComPort ? Config : null); }

        public void SetNetworkConfig(DataSourceTypes type, DataSourceNetworkConfig config) { DataSourceType = type; Config = ParameterHelper.Serialize(config); }

        public void SetComPortConfig(DataSourceComPortConfig config) { DataSourceType = DataSourceTypes.ComPort; Config = ParameterHelper.Serialize(config); }
    }
}
