// Stand-in for the central server client library's lens description: a lens profile a dewarping type offers.
namespace CentralServer
{
    public class LensDef
    {
        /// <summary>The lens number a DewarpConfig.LensType keeps.</summary>
        public int Id { get; set; }

        public string Title { get; set; }
    }
}
