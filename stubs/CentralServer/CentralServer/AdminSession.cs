// Stands in for the central server client library's administration session (CentralServer.AdminSession): the
// calls a logged-in client makes on the configuration.
using System.Collections.Generic;
using System.Linq;
using CentralServer.Hosting;

namespace CentralServer
{
    public class AdminSession
    {
        private static readonly RelationType[] Relations =
        {
            new RelationType { Parent = ResourceType.Server, Child = ResourceType.Device },
            new RelationType { Parent = ResourceType.Device, Child = ResourceType.Channel },
            new RelationType { Parent = ResourceType.Organization, Child = ResourceType.User },
            new RelationType { Parent = ResourceType.Organization, Child = ResourceType.Channel },
            new RelationType { Parent = ResourceType.UserGroup, Child = ResourceType.User }
        };

        private readonly CentralServerHost _host;

        public AdminSession(CentralServerHost host, User user)
        {
            _host = host;
            User = user;
        }

        public User User { get; private set; }

        public IList<RelationType> GetRelationTypes(ResourceType parent, ResourceType child)
        {
            return Relations
                .Where(x => (parent == ResourceType.All || x.Parent == parent) && (child == ResourceType.All || x.Child == child))
                .Select(x => new RelationType { Parent = x.Parent, Child = x.Child })
                .ToList();
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            return new ObjectResult(_host.GetObjects(request));
        }

        public UpdateResult UpdateObjects(UpdateRequest request)
        {
            return _host.Update(request);
        }

        public IList<DeviceModel> GetDeviceModels()
        {
            return _host.GetDeviceModels();
        }

        public Server GetServerWithConnection(int serverId)
        {
            return _host.GetObject<Server>(serverId);
        }
    }
}
