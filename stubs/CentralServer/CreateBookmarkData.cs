// Stand-in for the central server client library's CreateBookmarkData: what a bookmark action writes.
namespace CentralServer
{
    public class CreateBookmarkData
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public int RequestTimeoutSeconds { get; set; }

        public UserDescriptionRequestModes UserDescriptionRequestMode { get; set; }

        public string Encode() { return ParameterHelper.Serialize(this); }

        /// <summary>Writes this data as the parameters of an action or event.</summary>
        public void Encode(ICSObject target) { ParameterHelper.Encode(this, target); }
    }
}
