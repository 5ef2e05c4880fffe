// Stand-in for the central server client library's DataSourceProfile: how a data feed's text is parsed (POS rules).
namespace CentralServer
{
    public class DataSourceProfile : CsResource
    {
        public override ResourceType Type { get { return ResourceType.DataSourceProfile; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.DataSourceProfile; } }

        public string Config { get; set; }

        public DataSourceProfile CloneEx() { return (DataSourceProfile)Clone(); }

        public DataSourceProfilePosConfig GetConfigAsPos() { return ParameterHelper.Deserialize<DataSourceProfilePosConfig>(Config); }

        public void SetPosConfig(DataSourceProfilePosConfig config) { Config = ParameterHelper.Serialize(config); }
    }
}
