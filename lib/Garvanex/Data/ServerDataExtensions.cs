using System;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>What the client derives from the server's model: kinds, types, icons and server roles.</summary>
    public static class ServerDataExtensions
    {
        /// <summary>An empty set with a map for every kind of object the model has.</summary>
        public static EntitySet CreateEntitySet()
        {
            var set = new EntitySet();
            foreach (var info in CsObjectInfo.All)
                set.Add(info.Type, info.CreateEntityMap());
            return set;
        }

        /// <summary>The model type of a kind (null when the model has none).</summary>
        public static Type GetObjectType(this CSObjectTypes objectType)
        {
            return new CsObjectInfo(objectType).Type;
        }

        /// <summary>The kind of the model type T.</summary>
        public static CSObjectTypes GetCsObjectType<T>() where T : ICSObject
        {
            return CsObjectInfo.GetObjectType(typeof(T));
        }

        /// <summary>
        /// The info of a kind (CSObjectTypes or ResourceType). Generic so that where the console's own
        /// ServerModelHelpers.GetCsObjectInfo (UI info: titles, views) is imported too, that one binds.
        /// </summary>
        public static CsObjectInfo GetCsObjectInfo<TKind>(this TKind kind) where TKind : struct, Enum
        {
            object value = kind;
            return new CsObjectInfo(value is ResourceType ? ((ResourceType)value).ToCSObjectTypes() : (CSObjectTypes)value);
        }

        /// <summary>The object kind of a resource type (the kind of the same name; Resource when there is none).</summary>
        public static CSObjectTypes ToCSObjectTypes(this ResourceType resourceType)
        {
            CSObjectTypes objectType;
            return Enum.TryParse(resourceType.ToString(), out objectType) ? objectType : CSObjectTypes.Resource;
        }

        /// <summary>The icon of an object: that of its kind, or for a resource row that of its resource type.</summary>
        public static ImageType GetImageType(this ICSObject csObject)
        {
            if (csObject == null)
                return ImageType.None;
            var resource = csObject as Resource;
            var objectType = resource != null ? resource.Type.ToCSObjectTypes() : csObject.ObjectType;
            return new CsObjectInfo(objectType).ImageType;
        }

        /// <summary>The icon of a resource type: that of its object kind.</summary>
        public static ImageType GetImageType(this ResourceType resourceType)
        {
            return new CsObjectInfo(resourceType.ToCSObjectTypes()).ImageType;
        }

        public static bool IsCentral(this Server server)
        {
            return server != null && server.Roles.HasFlag(ServerRoles.Central);
        }

        public static bool IsFailoverNode(this Server server)
        {
            return server != null && server.Roles.HasFlag(ServerRoles.FailoverNode);
        }
    }
}
