// Stand-in for the central server client library's TimeZone object: a time zone the server offers.
namespace CentralServer
{
    public class TimeZone : CsObject
    {
        public override CSObjectTypes ObjectType { get { return CSObjectTypes.TimeZone; } }

        public string Title { get; set; }
    }
}
