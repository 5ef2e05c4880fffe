// Stand-in for the central server's type catalogue: the object types that name the same stored objects.
using System.Collections.Generic;

namespace CentralServer.Hosting
{
    internal static class ObjectTypeMap
    {
        static readonly Dictionary<CSObjectTypes, CSObjectTypes> Aliases = new Dictionary<CSObjectTypes, CSObjectTypes>
        {
            { CSObjectTypes.Camera, CSObjectTypes.DeviceChannel },
            { CSObjectTypes.Channel, CSObjectTypes.DeviceChannel },
            { CSObjectTypes.VideoServer, CSObjectTypes.Server },
            { CSObjectTypes.EVENT, CSObjectTypes.Event },
            { CSObjectTypes._Event, CSObjectTypes.Event },
            { CSObjectTypes.GLOBAL_EVENT, CSObjectTypes.GlobalEvent },
            { CSObjectTypes.MAILSERVER, CSObjectTypes.MailServer },
            { CSObjectTypes.UserLdapGroup, CSObjectTypes.UserGroupLdap },
        };

        public static CSObjectTypes Canonical(CSObjectTypes type)
        {
            CSObjectTypes canonical;
            return Aliases.TryGetValue(type, out canonical) ? canonical : type;
        }
    }
}
