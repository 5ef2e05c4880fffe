using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Migration.SourceDataProviders.Db;

namespace Garvanex.Migration
{
    /// <summary>Imports that run without a preview.</summary>
    public static class Tools
    {
        /// <summary>
        /// Imports the configuration written in an XML file: one element per object, named after its kind
        /// (Device, DeviceChannel...), its properties as attributes (invariant culture). The objects the target
        /// does not have yet are created on the connected server.
        /// </summary>
        public static bool ImportConfgigurationFromXml(string fileName, XmlMigrationContext context)
        {
            var document = XDocument.Load(fileName);
            var entitySet = new EntitySet();
            foreach (var element in document.Root.Elements())
            {
                CSObjectTypes kind;
                if (!Enum.TryParse(element.Name.LocalName, out kind))
                    continue;
                var type = kind.GetObjectType();
                if (type == null)
                    continue;
                var csObject = (ICSObject)Activator.CreateInstance(type);
                foreach (var attribute in element.Attributes())
                {
                    var property = type.GetProperty(attribute.Name.LocalName);
                    if (property == null || !property.CanWrite)
                        continue;
                    var converter = TypeDescriptor.GetConverter(property.PropertyType);
                    property.SetValue(csObject, converter.ConvertFromString(null, CultureInfo.InvariantCulture, attribute.Value), null);
                }
                var map = entitySet[type];
                if (map == null)
                {
                    map = new CsObjectInfo(kind).CreateEntityMap();
                    entitySet.Add(type, map);
                }
                map.Set(csObject);
            }

            var provider = new StandaloneConfigurationDataProvider(context)
            {
                EntitySet = entitySet,
                TargetServerId = context.Session != null && context.Session.Server != null ? context.Session.Server.Id : 0,
            };
            if (context.MigrationData == null)
                context.MigrationData = new MigrationData();
            context.MigrationManager.Fill(provider);
            context.MigrationManager.FillServerData();
            context.MigrationManager.Inititalize();
            return context.MigrationManager.Migrate2();
        }
    }
}
