// Stand-in for the central server's relation table: which resource type may contain which.
using System.Collections.Generic;

namespace CentralServer.Hosting
{
    /// <summary>
    /// Lists the parent-child resource type pairs that ServerStore.IsValidRelation accepts, matched
    /// by Any so order does not matter; a pair not listed, such as a Server directly holding a
    /// DeviceChannel, is refused.
    /// </summary>
    internal static class RelationTypes
    {
        public static readonly IList<RelationType> Table = new List<RelationType>
        {
            new RelationType(ResourceType.Server, ResourceType.Device),
            new RelationType(ResourceType.Device, ResourceType.DeviceChannel),
            new RelationType(ResourceType.ServerGroup, ResourceType.Server),
            new RelationType(ResourceType.ServerGroup, ResourceType.ServerGroup),
            new RelationType(ResourceType.DeviceGroup, ResourceType.Device),
            new RelationType(ResourceType.DeviceGroup, ResourceType.DeviceGroup),
            new RelationType(ResourceType.ChannelGroup, ResourceType.DeviceChannel),
            new RelationType(ResourceType.ChannelGroup, ResourceType.ChannelGroup),
            new RelationType(ResourceType.UserGroup, ResourceType.User),
            new RelationType(ResourceType.UserGroup, ResourceType.UserGroup),
            new RelationType(ResourceType.UserLdapGroup, ResourceType.User),
            new RelationType(ResourceType.UserGroup, ResourceType.UserLdapGroup),
            new RelationType(ResourceType.LayoutGroup, ResourceType.Layout),
            new RelationType(ResourceType.LayoutGroup, ResourceType.LayoutGroup),
            new RelationType(ResourceType.MapGroup, ResourceType.Map),
            new RelationType(ResourceType.MapGroup, ResourceType.GeoMap),
            new RelationType(ResourceType.MapGroup, ResourceType.MapGroup),
            new RelationType(ResourceType.VideoWallGroup, ResourceType.VideoWall),
            new RelationType(ResourceType.UserButtonGroup, ResourceType.UserButton),
            new RelationType(ResourceType.ExternalServiceGroup, ResourceType.ExternalService),
            new RelationType(ResourceType.RecordingGroup, ResourceType.RecordingConfig),
            new RelationType(ResourceType.Network, ResourceType.Server),
            new RelationType(ResourceType.FailoverCluster, ResourceType.Server),
            new RelationType(ResourceType.Organization, ResourceType.Server),
            new RelationType(ResourceType.Organization, ResourceType.User),
            new RelationType(ResourceType.Organization, ResourceType.UserGroup),
        };
    }
}
