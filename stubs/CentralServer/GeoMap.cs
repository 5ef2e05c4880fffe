// Stand-in for the central server client library's GeoMap: a geographic map with placed items.
namespace CentralServer
{
    public class GeoMap : CsResource
    {
        public override ResourceType Type { get { return ResourceType.GeoMap; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.GeoMap; } }

        public string UIData { get; set; }
    }
}
