// Stand-in for the central server client library's DigitalOutputData: the digital output (and mode) an action switches.
namespace CentralServer
{
    public class DigitalOutputData
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string ModeId { get; set; }

        public string ModeTitle { get; set; }

        public string Encode() { return ParameterHelper.Serialize(this); }

        /// <summary>Writes this data as the parameters of an action or event.</summary>
        public void Encode(ICSObject target) { ParameterHelper.Encode(this, target); }
    }
}
