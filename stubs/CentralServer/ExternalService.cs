// Stand-in for the central server client library's ExternalService: an external system events come from and actions go to.
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class ExternalService : CsResource
    {
        public override ResourceType Type { get { return ResourceType.ExternalService; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.ExternalService; } }

        public int ParentId { get; set; }

        public string Config { get; set; }

        public List<ExternalServiceActionData> Actions { get; set; } = new List<ExternalServiceActionData>();

        public List<ExternalServiceEventData> Events { get; set; } = new List<ExternalServiceEventData>();

        public List<ExternalServiceActionData> GetTargetActionList() { return CsObjectSerializer.Copy(Actions ?? new List<ExternalServiceActionData>()); }

        public List<TitleIdPair> GetTargetEventList() { return (Events ?? new List<ExternalServiceEventData>()).Select(x => new TitleIdPair { Id = x.Id, Title = x.Title }).ToList(); }
    }
}
