using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Migration
{
    /// <summary>Configuration exchange in XML: a list of the model's objects, each element naming its type.</summary>
    public static class Tools
    {
        /// <summary>Creates on the context's server the objects of an exported configuration that it does not have.</summary>
        public static bool ImportConfgigurationFromXml(string fileName, MigrationContext context)
        {
            var source = ReadConfiguration(fileName);
            var manager = context.MigrationManager;
            manager.Fill(source, context.Session.Server != null ? context.Session.Server.Id : 0);
            manager.FillServerData();
            manager.Inititalize();
            return manager.Migrate2();
        }

        /// <summary>Writes objects to an XML file that ImportConfgigurationFromXml reads.</summary>
        public static void ExportConfigurationToXml(string fileName, IEnumerable<ICSObject> objects)
        {
            using (var stream = File.Create(fileName))
                CreateSerializer().WriteObject(stream, objects.Cast<object>().ToList());
        }

        public static EntitySet ReadConfiguration(string fileName)
        {
            List<object> objects;
            using (var stream = File.OpenRead(fileName))
                objects = (List<object>)CreateSerializer().ReadObject(stream);
            var set = ServerDataExtensions.CreateEntitySet();
            foreach (var value in objects.OfType<ICSObject>())
            {
                var map = set[value.GetType()];
                if (map != null) map.Set(value);
            }
            return set;
        }

        private static DataContractSerializer CreateSerializer()
        {
            var knownTypes = CsObjectInfo.All.Select(x => x.Type).Where(x => x != null).Distinct().ToList();
            return new DataContractSerializer(typeof(List<object>), knownTypes);
        }
    }
}
