// Stand-in for the central server client library's SharedChannel: a channel streamed out to an outside service (RTMP, Wowza, YouTube).
namespace CentralServer
{
    public class SharedChannel : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.SharedChannel; } }


        public bool Enabled { get; set; }

        public int SourceId { get; set; }

        public bool UseSubstream { get; set; }

        /// <summary>Where the channel is streamed to.</summary>
        public SharedChannelTypes Type { get; set; }

        public string Config { get; set; }

        public SharedChannel CloneEx() { return (SharedChannel)Clone(); }

        public GenericRtmpConfig GetConfigAsGenericRtmp() { return ParameterHelper.Deserialize<GenericRtmpConfig>(Type == SharedChannelTypes.GenericRtmp ? Config : null); }

        public GenericRtmpConfig GetConfigAsWowza() { return ParameterHelper.Deserialize<GenericRtmpConfig>(Type == SharedChannelTypes.Wowza ? Config : null); }

        public GenericRtmpConfig GetConfigAsYoutube() { return ParameterHelper.Deserialize<GenericRtmpConfig>(Type == SharedChannelTypes.Youtube ? Config : null); }

        public void SetGenericRtmpConfig(GenericRtmpConfig config) { Type = SharedChannelTypes.GenericRtmp; Config = ParameterHelper.Serialize(config); }

        public void SetWowzaConfig(GenericRtmpConfig config) { Type = SharedChannelTypes.Wowza; Config = ParameterHelper.Serialize(config); }

        public void SetYoutubeConfig(GenericRtmpConfig config) { Type = SharedChannelTypes.Youtube; Config = ParameterHelper.Serialize(config); }
    }
}
