using System;
using System.IO;
using System.Text;
using Quanelin.Serialization;

namespace CSM.Shared.Helpers
{
    /// <summary>
    /// Reads and writes the persistent admin data: the data contracts the administration tool
    /// saves for the client (a DataContractsStorage, as the text Quanelin.Serialization.Serializer
    /// writes, UTF-8).
    /// 
    /// The shared file is "%ProgramData%\CSM\AdminData.config" (the common application data
    /// folder, readable by every user of the machine). The environment variable CSM_ADMIN_DATA, when
    /// set, names another file instead. Exported settings are files of the same form.
    /// </summary>
    public static class SerializationHelper
    {
        private const string AdminDataVariable = "CSM_ADMIN_DATA";

        /// <summary>
        /// Full path of the persistent admin data file.
        /// </summary>
        private static string PersistentAdminDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(AdminDataVariable);
                if (!string.IsNullOrEmpty(path))
                    return path;

                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "CSM", "AdminData.config");
            }
        }

        /// <summary>
        /// The saved admin data; an empty storage while nothing has been saved.
        /// </summary>
        public static DataContractsStorage LoadPersistentAdminData()
        {
            string path = PersistentAdminDataPath;
            if (!File.Exists(path))
                return new DataContractsStorage();

            return ImportPersistentData(path);
        }

        /// <summary>
        /// Replaces the saved admin data with storage.
        /// </summary>
        public static void SavePersistentAdminData(DataContractsStorage storage)
        {
            string path = PersistentAdminDataPath;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            ExportPersistentData(path, storage);
        }

        /// <summary>
        /// Writes storage to the file at path, replacing it.
        /// </summary>
        public static void ExportPersistentData(string path, DataContractsStorage storage)
        {
            File.WriteAllText(path, Serializer.Serialize(storage), Encoding.UTF8);
        }

        /// <summary>
        /// Reads a storage written by ExportPersistentData. Throws when the file cannot be read or
        /// holds no storage.
        /// </summary>
        public static DataContractsStorage ImportPersistentData(string path)
        {
            var storage = Serializer.Deserialize<DataContractsStorage>(File.ReadAllText(path, Encoding.UTF8));
            if (storage == null)
                throw new InvalidDataException(string.Format("{0} holds no settings.", path));
            return storage;
        }
    }
}
