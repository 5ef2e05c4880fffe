// Stand-in for the central server's type catalogue: the object types that name the same stored objects.
using System.Collections.Generic;

namespace CentralServer.Hosting
{
    internal static class ObjectTypeMap
    {
        static readonly Dictionary<CSObjectTypes, CSObjectTypes> Aliases = new Dictionary<CSObjectTypes, CSObjectTypes>
        {
            { CSObjectTypes.Camera, CSObjectTypes.DeviceChannel },
            { CSObjectTypes.VideoServer, CSObjectTypes.Server },
        };

        public static CSObjectTypes Canonical(CSObjectTypes type)
        {
            CSObjectTypes canonical;
            return Aliases.TryGetValue(type, out canonical) ? canonical : type;
        }
    }
}
