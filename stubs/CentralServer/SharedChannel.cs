// Stand-in for the central server client library's SharedChannel: a channel streamed out to an outside service (RTMP, Wowza, YouTube).
namespace CentralServer
{
    public class SharedChannel : CsResource
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.SharedChannel; } }

        public override ResourceType Type { get { return ResourceType.Undefined; } }

        public bool Enabled { get; set; }

        public int SourceId { get; set; }

        public bool UseSubstream { get; set; }

        public SharedChannelTypes SharedType { get; set; }

        public string Config { get; set; }

        public SharedChannel CloneEx() { return (SharedChannel)Clone(); }

        public GenericRtmpConfig GetConfigAsGenericRtmp() { return ParameterHelper.Deserialize<GenericRtmpConfig>(SharedType == SharedChannelTypes.GenericRtmp ? Config : null); }

        public WowzaConfig GetConfigAsWowza() { return ParameterHelper.Deserialize<WowzaConfig>(SharedType == SharedChannelTypes.Wowza ? Config : null); }

        public YoutubeConfig GetConfigAsYoutube() { return ParameterHelper.Deserialize<YoutubeConfig>(SharedType == SharedChannelTypes.Youtube ? Config : null); }

        public void SetGenericRtmpConfig(GenericRtmpConfig config) { SharedType = SharedChannelTypes.GenericRtmp; Config = ParameterHelper.Serialize(config); }

        public void SetWowzaConfig(WowzaConfig config) { SharedType = SharedChannelTypes.Wowza; Config = ParameterHelper.Serialize(config); }

        public void SetYoutubeConfig(YoutubeConfig config) { SharedType = SharedChannelTypes.Youtube; Config = ParameterHelper.Serialize(config); }
    }
}
