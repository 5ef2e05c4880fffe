// Stand-in for the central server client library's Verb: which permissions a recipient type (user,
// group) may be given on a resource type.
using System.Collections.Generic;

namespace CentralServer
{
    public class Verb
    {
        public ResourceType From { get; set; }

        public ResourceType To { get; set; }

        public Verbs AllowedVerb { get; set; }

        internal static readonly IList<Verb> Table = Build();

        static IList<Verb> Build()
        {
            var result = new List<Verb>();
            foreach (var recipient in new[] { ResourceType.User, ResourceType.UserGroup, ResourceType.UserLdapGroup })
            {
                result.Add(new Verb { From = recipient, To = ResourceType.DeviceChannel, AllowedVerb = Verbs.View | Verbs.PlayArchive | Verbs.Export | Verbs.PtzControl });
                result.Add(new Verb { From = recipient, To = ResourceType.Device, AllowedVerb = Verbs.View | Verbs.Configure });
                result.Add(new Verb { From = recipient, To = ResourceType.Server, AllowedVerb = Verbs.View | Verbs.Configure | Verbs.Administer });
                result.Add(new Verb { From = recipient, To = ResourceType.Layout, AllowedVerb = Verbs.View });
                result.Add(new Verb { From = recipient, To = ResourceType.Map, AllowedVerb = Verbs.View });
                result.Add(new Verb { From = recipient, To = ResourceType.VideoWall, AllowedVerb = Verbs.View | Verbs.Control });
                result.Add(new Verb { From = recipient, To = ResourceType.UserButton, AllowedVerb = Verbs.View | Verbs.Control });
            }
            return result;
        }
    }
}
