// Stand-in for the central server's type catalogue: which object class stands behind each object type,
// and the object type of each resource type.
using System;
using System.Collections.Generic;
using System.Linq;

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
            { CSObjectTypes.Permissions, CSObjectTypes.Permissions },
        };

        public static CSObjectTypes Canonical(CSObjectTypes type)
        {
            CSObjectTypes canonical;
            return Aliases.TryGetValue(type, out canonical) ? canonical : type;
        }

        static Dictionary<CSObjectTypes, Type> _clrTypes;

        /// <summary>The object class for an object type, or null when the stand-in stores none of that type.</summary>
        public static Type GetClrType(CSObjectTypes type)
        {
            if (_clrTypes == null)
            {
                var map = new Dictionary<CSObjectTypes, Type>();
                foreach (var clrType in typeof(CsObject).Assembly.GetTypes()
                    .Where(x => typeof(CsObject).IsAssignableFrom(x) && !x.IsAbstract && x.GetConstructor(Type.EmptyTypes) != null))
                {
                    var instance = (CsObject)Activator.CreateInstance(clrType);
                    if (!map.ContainsKey(instance.ObjectType) && instance.ObjectType != CSObjectTypes.Undefined)
                        map[instance.ObjectType] = clrType;
                }
                _clrTypes = map;
            }
            Type result;
            return _clrTypes.TryGetValue(Canonical(type), out result) ? result : null;
        }
    }
}
