// Stand-in for the central server client library's InformationHelper: questions about the server
// installed on this machine (product, configuration, licence file, network adapters) and its backup,
// restore, setup and database upgrade. Works on the stand-in server's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using CentralServer.Hosting;
using Newtonsoft.Json;

namespace CentralServer
{
    public static class InformationHelper
    {
        /// <summary>The configuration database version this build of the server works with.</summary>
        public const int CurrentDatabaseVersion = 68;

        const string ManifestEntry = "manifest.json";
        const int Aborted = unchecked((int)0x80004004);

        static ServerStore Store
        {
            get { return CentralServerHost.Default.Store; }
        }

        static string Folder
        {
            get { return CentralServerHost.Default.DataFolder; }
        }

        /// <summary>The version a backup of this server carries: the server's product version.</summary>
        internal static Version BackupVersion
        {
            get { return new Version(Store.LocalConfig.ProductVersion); }
        }

        public static ProductTypes GetServerProductType()
        {
            return Store.LocalConfig.ProductType;
        }

        public static Vendors GetServerProductVendor()
        {
            return Store.LocalConfig.Vendor;
        }

        /// <summary>The local server's name and port, or null when it has not been set up.</summary>
        public static ServerLocalConfig GetServerLocalConfig()
        {
            var config = Store.LocalConfig;
            return config.IsConfigured ? new ServerLocalConfig { Name = config.Name, Port = config.Port } : null;
        }

        /// <summary>The in-process server has no process of its own: 0 (not running as a service).</summary>
        public static int GetServerProcessId()
        {
            return 0;
        }

        public static string GetLicenceFilePath()
        {
            return Path.Combine(Folder, "license.lic");
        }

        public static string GetBackupDirectory()
        {
            var directory = Path.Combine(Folder, "Backup");
            Directory.CreateDirectory(directory);
            return directory;
        }

        /// <summary>
        /// Reads a licence file. A licence is signed by the maker's activation service, whose key
        /// this stand-in does not have, so no file reads as a licence: every one throws CSException
        /// (invalid file), unless a test's own SetLicense call set a licence on the host: then a
        /// non-empty file reads as a copy of that licence.
        /// </summary>
        public static License GetLicenseInformation(byte[] licenseBytes)
        {
            var license = licenseBytes != null && licenseBytes.Length > 0 ? Store.SetLicenseOrNull : null;
            if (license == null)
                throw new CSException(ServerErrors.InvalidFile, "The file is not a valid licence.");
            return license;
        }

        /// <summary>The system data an offline activation request carries (this installation's identity).</summary>
        public static byte[] GetAdditionalInformation()
        {
            var config = Store.LocalConfig;
            var data = new
            {
                Machine = Environment.MachineName,
                config.ServerGuid,
                ProductType = config.ProductType.ToString(),
                config.ProductVersion,
                Created = DateTime.UtcNow
            };
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data));
        }

        public static IList<NetworkAdapterInformation> GetNetworkAdapters()
        {
            var result = new List<NetworkAdapterInformation>();
            foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                foreach (var address in adapter.GetIPProperties().UnicastAddresses.Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork))
                {
                    string mask;
                    try
                    {
                        mask = address.IPv4Mask != null ? address.IPv4Mask.ToString() : "0.0.0.0";
                    }
                    catch (NotImplementedException)
                    {
                        mask = "255.255.255.0";
                    }
                    result.Add(new NetworkAdapterInformation { Title = adapter.Name, IpAddress = address.Address.ToString(), IpAddressMask = mask });
                }
            }
            return result;
        }

        #region Setup

        /// <summary>Sets up a new configuration database for this server (objects start from the seed).</summary>
        public static void InitializeServerDatabase(Guid serverGuid, int port, string name)
        {
            Store.Initialize(serverGuid, port, name, false);
        }

        /// <summary>Sets the configuration database up again; resetData drops the objects (back to the seed), keepUsers keeps the users.</summary>
        public static void ReInitializeServerDatabase(Guid serverGuid, int port, string name, bool resetData, bool keepUsers)
        {
            Store.Initialize(serverGuid, port, name, resetData, keepUsers);
        }

        public static void SetServerName(string name)
        {
            Store.SetServerName(name);
        }

        public static void SetServerPort(int port)
        {
            Store.UpdateLocalConfig(x => x.Port = port);
        }

        public static void UpdateConnectionCynotecPort(int port)
        {
            Store.UpdateConnectionPorts(port, null, null, null);
        }

        /// <summary>Stores the network and the address/ports the local server is reached on.</summary>
        public static void SaveConnection(string networkName, string masterIp, string globalIp, int cynotecPort, int httpPort, int cynotecPortPublic, int httpPortPublic)
        {
            Store.SaveConnection(networkName, masterIp, globalIp, cynotecPort, httpPort, cynotecPortPublic, httpPortPublic);
        }

        #endregion

        #region Database upgrade

        public static bool IsUpgradeConfigurationDBRequired()
        {
            return Store.LocalConfig.DatabaseVersion < CurrentDatabaseVersion;
        }

        public static void UpgradeConfigurationDB(bool force)
        {
            if (force || IsUpgradeConfigurationDBRequired())
                Store.UpdateLocalConfig(x => x.DatabaseVersion = CurrentDatabaseVersion);
        }

        /// <summary>Upgrades a configuration file (a backup file of this server) to the current version in place.</summary>
        public static void UpgradeConfigurationDB(string path, bool force)
        {
            var manifest = ReadManifest(path);
            if (manifest == null)
                throw new CSException(ServerErrors.InvalidFile);
            Version version;
            if (!force && Version.TryParse(manifest.Version, out version) && version >= BackupVersion)
                return;
            manifest.Version = BackupVersion.ToString();
            using (var archive = ZipFile.Open(path, ZipArchiveMode.Update))
            {
                var entry = archive.GetEntry(ManifestEntry);
                if (entry != null)
                    entry.Delete();
                WriteEntry(archive, ManifestEntry, JsonConvert.SerializeObject(manifest));
            }
        }

        #endregion

        #region Backup and restore

        /// <summary>Writes the chosen data groups of the server into a backup file (a zip archive).</summary>
        public static BackupResultData BackupConfiguration(string path, string description, BackupFileGroup groups, IBackupEventHandler handler)
        {
            var result = new BackupResultData
            {
                Path = path,
                Description = description,
                Timestamp = DateTime.Now,
                Version = BackupVersion.ToString()
            };
            if (handler != null)
                handler.OnBackupStarted();
            var temp = path + ".tmp";
            try
            {
                var parts = new List<KeyValuePair<BackupFileInfo, string>>();
                // Configuration is always part of a backup.
                groups |= BackupFileGroup.Configuration;
                parts.Add(new KeyValuePair<BackupFileInfo, string>(new BackupFileInfo { Group = BackupFileGroup.Configuration, Name = "configuration.json" }, Store.ExportConfiguration()));
                if (groups.HasFlag(BackupFileGroup.Events))
                    parts.Add(new KeyValuePair<BackupFileInfo, string>(new BackupFileInfo { Group = BackupFileGroup.Events, Name = "events.json" }, "[]"));
                if (groups.HasFlag(BackupFileGroup.Audit))
                    parts.Add(new KeyValuePair<BackupFileInfo, string>(new BackupFileInfo { Group = BackupFileGroup.Audit, Name = "audit.json" }, Store.ExportAudit()));

                var directory = Path.GetDirectoryName(Path.GetFullPath(path));
                if (directory != null)
                    Directory.CreateDirectory(directory);
                if (File.Exists(temp))
                    File.Delete(temp);
                using (var archive = ZipFile.Open(temp, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < parts.Count; i++)
                    {
                        if (handler != null && !handler.OnBackupProgress(i * 100 / parts.Count))
                        {
                            result.Error = Aborted;
                            break;
                        }
                        WriteEntry(archive, parts[i].Key.Name, parts[i].Value);
                        result.Files.Add(parts[i].Key);
                    }
                    if (result.Error == 0)
                    {
                        // The manifest describes the finished backup.
                        result.Succeeded = true;
                        WriteEntry(archive, ManifestEntry, JsonConvert.SerializeObject(result));
                        result.Succeeded = false;
                    }
                }
                if (result.Error == 0)
                {
                    if (File.Exists(path))
                        File.Delete(path);
                    File.Move(temp, path);
                    result.Succeeded = true;
                    if (handler != null)
                        handler.OnBackupProgress(100);
                }
                else
                {
                    File.Delete(temp);
                    result.Files.Clear();
                }
            }
            catch (IOException ex)
            {
                result.Error = ex.HResult;
                result.Files.Clear();
                if (File.Exists(temp))
                    File.Delete(temp);
            }
            catch (UnauthorizedAccessException ex)
            {
                result.Error = ex.HResult;
                result.Files.Clear();
            }
            finally
            {
                if (handler != null)
                    handler.OnBackupFinished();
            }
            return result;
        }

        /// <summary>What a backup file holds; throws CSException when the file is not a backup.</summary>
        public static BackupResultData GetBackupResultData(string path)
        {
            var manifest = ReadManifest(path);
            if (manifest == null)
                throw new CSException(ServerErrors.InvalidFile);
            manifest.Path = path;
            return manifest;
        }

        /// <summary>The backup files (*.lxb) in a folder, newest first; files that are not backups are skipped.</summary>
        public static IList<BackupResultData> GetAvailableBackupFiles(string folder)
        {
            if (!Directory.Exists(folder))
                return new List<BackupResultData>();
            return Directory.GetFiles(folder, "*.lxb")
                .Select(x =>
                {
                    var manifest = ReadManifest(x);
                    if (manifest != null)
                        manifest.Path = x;
                    return manifest;
                })
                .Where(x => x != null)
                .OrderByDescending(x => x.Timestamp)
                .ToList();
        }

        /// <summary>A backup can be restored when it succeeded and its version is not newer than this server's.</summary>
        public static bool IsBackupCompatible(BackupFileGroup groups, BackupResultData data)
        {
            Version version;
            if (data == null || !data.Succeeded || !Version.TryParse(data.Version, out version) || version > BackupVersion)
                return false;
            return data.Files != null && data.Files.Any(x => (groups & x.Group) != 0);
        }

        /// <summary>Replaces the chosen data groups of the server with those in the backup file.</summary>
        public static BackupResultData RestoreConfiguration(string path, BackupFileGroup groups, IRestoreEventHandler handler)
        {
            var result = new BackupResultData { Path = path };
            if (handler != null)
                handler.OnRestoreStarted();
            try
            {
                var manifest = ReadManifest(path);
                if (manifest == null || !IsBackupCompatible(groups, manifest))
                    throw new CSException(ServerErrors.InvalidFile);
                result.Timestamp = manifest.Timestamp;
                result.Description = manifest.Description;
                result.Version = manifest.Version;
                using (var archive = ZipFile.OpenRead(path))
                {
                    var chosen = manifest.Files.Where(x => (groups & x.Group) != 0).ToList();
                    string configuration = null, audit = null;
                    for (int i = 0; i < chosen.Count; i++)
                    {
                        if (handler != null && !handler.OnRestoreProgress(i * 100 / Math.Max(1, chosen.Count)))
                        {
                            result.Error = Aborted;
                            return result;
                        }
                        var text = ReadEntry(archive, chosen[i].Name);
                        if (text == null)
                            throw new CSException(ServerErrors.InvalidFile);
                        if (chosen[i].Group == BackupFileGroup.Configuration)
                            configuration = text;
                        else if (chosen[i].Group == BackupFileGroup.Audit)
                            audit = text;
                        result.Files.Add(chosen[i]);
                    }
                    Store.Import(configuration, audit);
                }
                result.Succeeded = true;
                if (handler != null)
                    handler.OnRestoreProgress(100);
            }
            catch (CSException ex)
            {
                result.Error = ex.ErrorCode;
            }
            catch (InvalidDataException)
            {
                result.Error = ServerErrors.InvalidFile;
            }
            catch (IOException ex)
            {
                result.Error = ex.HResult;
            }
            finally
            {
                if (handler != null)
                    handler.OnRestoreFinished();
            }
            return result;
        }

        internal static BackupResultData ReadManifest(string path)
        {
            try
            {
                using (var archive = ZipFile.OpenRead(path))
                {
                    var text = ReadEntry(archive, ManifestEntry);
                    return text == null ? null : JsonConvert.DeserializeObject<BackupResultData>(text);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is JsonException || ex is UnauthorizedAccessException)
            {
                return null;
            }
        }

        internal static string ReadEntry(ZipArchive archive, string name)
        {
            var entry = archive.GetEntry(name);
            if (entry == null)
                return null;
            using (var reader = new StreamReader(entry.Open(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        static void WriteEntry(ZipArchive archive, string name, string text)
        {
            var entry = archive.CreateEntry(name);
            using (var writer = new StreamWriter(entry.Open(), new UTF8Encoding(false)))
                writer.Write(text);
        }

        #endregion
    }
}
