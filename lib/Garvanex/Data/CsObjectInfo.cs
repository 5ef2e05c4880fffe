using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// What the client knows of one kind of object: its CLR type and how to hold its objects. The kinds are read
    /// from the server library's model types.
    /// </summary>
    public class CsObjectInfo
    {
        private static readonly Lazy<Dictionary<CSObjectTypes, Type>> TypesByKind = new Lazy<Dictionary<CSObjectTypes, Type>>(ReadModelTypes);

        public CsObjectInfo(CSObjectTypes csObjectType)
        {
            CsObjectType = csObjectType;
            Type type;
            Type = TypesByKind.Value.TryGetValue(csObjectType, out type) ? type : null;
            Name = csObjectType.ToString();
            ImageType = GetDefaultImageType(csObjectType);
        }

        /// <summary>One info per kind the model has a type for.</summary>
        public static System.Collections.Generic.IEnumerable<CsObjectInfo> All
        {
            get { return TypesByKind.Value.Keys.Select(x => new CsObjectInfo(x)).ToList(); }
        }

        /// <summary>The icon of the kind.</summary>
        public ImageType ImageType { get; set; }

        public CSObjectTypes CsObjectType { get; private set; }

        /// <summary>The model type of the kind; null when the client library has none.</summary>
        public Type Type { get; private set; }

        public string Name { get; set; }

        /// <summary>Whether a picker of the kind offers to create one (the console's table turns it off for channels).</summary>
        public bool IsNewAllowed { get; set; } = true;

        /// <summary>The caption of the command that creates an object of the kind ("New " and the kind's name unless set).</summary>
        public string NewItemCommandTitle
        {
            get { return _newItemCommandTitle ?? string.Format("New {0}", Name); }
            set { _newItemCommandTitle = value; }
        }

        private string _newItemCommandTitle;

        public IEntityMap CreateEntityMap()
        {
            if (Type == null)
                throw new NotSupportedException(string.Format("No model type for {0}.", CsObjectType));
            return (IEntityMap)Activator.CreateInstance(typeof(EntityMap<>).MakeGenericType(Type));
        }

        /// <summary>The kind whose model type is type (Undefined when none).</summary>
        public static CSObjectTypes GetObjectType(Type type)
        {
            return TypesByKind.Value.Where(x => x.Value == type).Select(x => x.Key).FirstOrDefault();
        }

        /// <summary>The icon of the same name as the kind; a few kinds show the icon of a related name.</summary>
        private static ImageType GetDefaultImageType(CSObjectTypes objectType)
        {
            ImageType imageType;
            if (Enum.TryParse(objectType.ToString(), out imageType))
                return imageType;
            switch (objectType)
            {
                case CSObjectTypes.DeviceChannel:
                    return ImageType.VideoChannel;
                case CSObjectTypes.EventActionRule:
                    return ImageType.ActionRules;
                case CSObjectTypes.EventSchedule:
                    return ImageType.EventSchedules;
                case CSObjectTypes.ServerStorage:
                    return ImageType.Storage;
                case CSObjectTypes.None:
                    return ImageType.None;
                default:
                    return ImageType.Resource;
            }
        }

        private static Dictionary<CSObjectTypes, Type> ReadModelTypes()
        {
            var result = new Dictionary<CSObjectTypes, Type>();
            foreach (var type in typeof(ICSObject).Assembly.GetTypes()
                .Where(x => typeof(ICSObject).IsAssignableFrom(x) && !x.IsAbstract && !x.IsInterface && x.GetConstructor(Type.EmptyTypes) != null))
            {
                var kind = ((ICSObject)Activator.CreateInstance(type)).ObjectType;
                // The first type found for a kind wins, unless a later one is its base (Resource beside its subtypes).
                Type existing;
                if (!result.TryGetValue(kind, out existing) || type.IsAssignableFrom(existing))
                    result[kind] = type;
            }
            return result;
        }
    }
}
