// Stand-in for the central server client library's AdminSession: the administration calls of one
// logged-in connection (object reads and updates, relation types, verbs, device models, monitoring,
// storage, installation tasks, searches), answered by the in-process server.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using CentralServer.Hosting;
using Newtonsoft.Json;

namespace CentralServer
{
    public class AdminSession
    {
        readonly ServerConnection.Connection _connection;

        internal AdminSession(ServerConnection.Connection connection)
        {
            _connection = connection;
        }

        ServerStore Store
        {
            get
            {
                _connection.EnsureSession(false);
                return _connection.ServerHost.Store;
            }
        }

        #region Objects

        /// <summary>The logged-in user (IsAdministrator set from the built-in Administrators group).</summary>
        public User User
        {
            get { return Store.GetUser(_connection.UserId); }
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            return new ObjectResult(Store.GetObjects(request));
        }

        public ObjectResult GetObjects(ObjectRequest request)
        {
            return new ObjectResult(Store.GetObjects(request.Select(x => x.CSObjectType)));
        }

        public ObjectResult GetObjects(IEnumerable<CSObjectTypes> types)
        {
            return new ObjectResult(Store.GetObjects(types));
        }

        public UpdateResult UpdateObjects(UpdateRequest request)
        {
            return Store.Update(request, _connection.UserId);
        }

        /// <summary>Reads objects from a configuration file (a backup file of this server); throws CSException for other files.</summary>
        public static ObjectResult GetObjectsFromFile(string path, ObjectRequest request)
        {
            var manifest = InformationHelper.ReadManifest(path);
            if (manifest == null)
                throw new CSException(ServerErrors.InvalidFile);
            Version version;
            if (!Version.TryParse(manifest.Version, out version) || version < InformationHelper.BackupVersion)
                throw new CSException(ServerErrors.DatabaseUpgradeRequired);
            string text;
            using (var archive = System.IO.Compression.ZipFile.OpenRead(path))
                text = InformationHelper.ReadEntry(archive, "configuration.json");
            if (text == null)
                throw new CSException(ServerErrors.InvalidFile);
            var state = JsonConvert.DeserializeObject<StoreState>(text, CsObjectSerializer.Settings);
            var types = new HashSet<CSObjectTypes>(request.Select(x => ObjectTypeMap.Canonical(x.CSObjectType)));
            return new ObjectResult(state.Objects.Where(x => types.Contains(x.ObjectType)).Cast<ICSObject>());
        }

        public Server GetServerWithConnection(int serverId)
        {
            var server = Store.Find<Server>(serverId);
            if (server == null)
                throw new CSException(ServerErrors.ObjectNotFound);
            var connection = Store.All<Connection>().FirstOrDefault(x => x.ResourceId == serverId);
            server.Host = connection != null ? connection.Address : null;
            return server;
        }

        public IList<RelationType> GetRelationTypes(ResourceType parent, ResourceType child)
        {
            var store = Store;
            return RelationTypes.Table
                .Where(x => Matches(parent, x.Parent) && Matches(child, x.Child))
                .Select(x => new RelationType(x.Parent, x.Child))
                .ToList();
        }

        static bool Matches(ResourceType wanted, ResourceType actual)
        {
            return wanted == ResourceType.All || wanted == ResourceType.Any || (int)wanted == -1 || wanted == actual;
        }

        /// <summary>
        /// The verbs a recipient type may hold on a resource type, one Verb a verb (the console offers each as one
        /// permission). Null (or Undefined, All, Any) on one side
        /// lists every type on that side with verbs.
        /// </summary>
        public List<Verb> GetVerbs(ResourceType from, ResourceType to)
        {
            var store = Store;
            return Verb.Table
                .Where(x => (IsAnySide(from) || x.From == from) && (IsAnySide(to) || x.To == to))
                .SelectMany(x => Enum.GetValues(typeof(Verbs)).Cast<Verbs>()
                    .Where(v => v != Verbs.None && x.AllowedVerb.HasFlag(v))
                    .Select(v => new Verb { From = x.From, To = x.To, AllowedVerb = v }))
                .ToList();
        }

        static bool IsAnySide(ResourceType type)
        {
            return type == ResourceType.Null || type == ResourceType.Undefined || type == ResourceType.All || type == ResourceType.Any || (int)type == -1;
        }

        public IList<DeviceModel> GetDeviceModels()
        {
            return Store.DeviceModels;
        }

        /// <summary>Enabled channels on all servers (what the licence's channel count limits).</summary>
        public int GetActiveChannelCount()
        {
            return Store.All<DeviceChannel>().Count(x => x.Enabled);
        }

        public bool IsConnectedToLocalServer()
        {
            return _connection.IsConnected && _connection.ServerId == Store.LocalConfig.ServerId;
        }

        public void AssignFailoverServer(Server server)
        {
            var request = new UpdateRequest();
            var stored = Store.Find<Server>(server.Id);
            if (stored == null)
                throw new CSException(ServerErrors.ObjectNotFound);
            stored.FailoverServerId = server.FailoverServerId;
            stored.FailoverClusterId = server.FailoverClusterId;
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, stored));
            var result = Store.Update(request, _connection.UserId);
            if (result.ErrorCode != 0)
                throw new CSException(result.ErrorCode);
        }

        /// <summary>Runs a rule's action as if its event had happened (recorded in the audit journal).</summary>
        public void TestEventByRelationId(int ruleId)
        {
            var rule = Store.Find<EventActionRule>(ruleId);
            if (rule == null)
                throw new CSException(ServerErrors.ObjectNotFound);
            Store.AddAudit(_connection.UserId, "Test of rule " + ruleId, rule.ServerId);
        }

        /// <summary>Audit journal records matching the filter, from its start on (oldest first); limitExceeded tells whether more matched than the limit.</summary>
        public List<Audit.AuditRecord> GetAuditRecords(Audit.AuditJournalFilter filter, out bool limitExceeded)
        {
            var store = Store;
            var users = store.All<User>().ToDictionary(x => x.Id, x => x.Title);
            var records = store.GetAudit()
                .Select(x =>
                {
                    Audit.EventClass eventClass;
                    Audit.EventType eventType;
                    Enum.TryParse(x.Class, out eventClass);
                    Enum.TryParse(x.Event, out eventType);
                    string userName;
                    users.TryGetValue(x.UserId, out userName);
                    return new Audit.AuditRecord
                    {
                        Id = x.Id,
                        Time = x.Time,
                        ServerId = x.ServerId,
                        Class = eventClass,
                        Event = eventType,
                        ObjectId = x.UserId,
                        ObjectName = userName,
                        TargetId = x.ObjectId,
                        TargetName = x.ObjectName,
                        Text1 = x.Text
                    };
                })
                .Where(x => IsOpen(filter.Since) || x.Time >= filter.Since)
                .Where(x => IsOpen(filter.Till) || x.Time <= filter.Till)
                .Where(x => filter.Classes.Count == 0 || filter.Classes.Contains(x.Class))
                .Where(x => filter.Events.Count == 0 || filter.Events.Contains(x.Event))
                .Where(x => filter.Resources.Count == 0 || filter.Resources.Contains(x.ServerId) || filter.Resources.Contains(x.ObjectId) || filter.Resources.Contains(x.TargetId))
                .OrderBy(x => x.Time)
                .ToList();
            limitExceeded = filter.Limit > 0 && records.Count > filter.Limit;
            return limitExceeded ? records.Take(filter.Limit).ToList() : records;
        }

        /// <summary>An unset bound of a period: the default date or the zero OLE automation date.</summary>
        static bool IsOpen(DateTime bound)
        {
            return bound == default(DateTime) || bound == DateTime.FromOADate(0);
        }

        #endregion

        #region Monitoring

        public IList<ServerStatus> GetServerStatuses(IList<IResource> servers)
        {
            var store = Store;
            var config = store.LocalConfig;
            var channels = store.All<DeviceChannel>();
            var devices = store.All<Device>();
            var storeServers = store.All<Server>();
            var result = new List<ServerStatus>();
            // No server named asks for every server (as the tracks table of a media server does).
            foreach (var resource in servers.Count == 0 ? storeServers.Cast<IResource>() : servers)
            {
                var server = storeServers.FirstOrDefault(x => x.Id == resource.Id);
                if (server == null)
                    continue;
                var isLocal = server.Id == config.ServerId;
                var status = new ServerStatus
                {
                    ResourceId = server.Id,
                    StatusTime = DateTime.Now.ToOADate(),
                    ConnectionResult = isLocal ? 0 : ServerErrors.HostUnreachable,
                    ConnectionResultText = isLocal ? null : CSException.GetErrorMessage(ServerErrors.HostUnreachable),
                    DatabaseVersion = isLocal ? config.DatabaseVersion : -1,
                    ProductVersion = isLocal ? new Version(config.ProductVersion) : null,
                    FailoverServerId = server.FailoverServerId,
                    FailoverClusterId = server.FailoverClusterId,
                    FailoverStatus = server.FailoverClusterId == 0 ? FailoverServerStatus.Unknown : FailoverServerStatus.Active,
                    PerformanceStatus = isLocal ? ProcessPerformance() : new PerformanceServerStatus(),
                };
                if (isLocal)
                {
                    var archive = store.Read(x => x.Archive);
                    var directories = GetRecordingStorageConfig().Directories;
                    foreach (var channel in channels.Where(x => x.ServerId == server.Id && x.Enabled))
                    {
                        // The stand-in server has no video engine: no channel delivers video.
                        status.ChannelStatuses.Add(new ChannelStatus
                        {
                            ResourceId = channel.Id,
                            IsVideoLost = true,
                            VideoLostTime = status.StatusTime,
                            ConfigurationUpdateResult = 0,
                            RecordingStreamStatuses = RecordingStreams(channel, archive, directories),
                        });
                    }
                    foreach (var device in devices.Where(x => x.ParentId == server.Id))
                        status.DeviceStatuses.Add(new DeviceStatus { ResourceId = device.Id, ConfigurationUpdateResult = CfgUpdResultCode.OK });
                    status.RecordingDiskStatuses.AddRange(GetRecordingDiskInformation());
                }
                result.Add(status);
            }
            return result;
        }

        /// <summary>
        /// The streams of a channel that records (has a recording configuration): those its archive holds, each in the
        /// storage it is recorded to and that storage's first directory.
        /// </summary>
        static Dictionary<RecordingStreamTypes, RecordingStreamStatus> RecordingStreams(DeviceChannel channel, List<ArchiveEntry> archive, List<RecordingStorageDirectory> directories)
        {
            return archive.Where(x => channel.RecordingGroupId != 0 && x.ChannelId == channel.Id)
                .SelectMany(x => x.Streams.Select(stream => new { stream.Type, x.StorageId }))
                .GroupBy(x => x.Type)
                .ToDictionary(x => x.Key, x => new RecordingStreamStatus
                {
                    RecordingStorageId = x.Last().StorageId,
                    RecordingDirectory = directories.Where(d => d.StorageId == x.Last().StorageId).Select(d => d.Path).FirstOrDefault(),
                });
        }

        /// <summary>The server process's counters; memory in MB.</summary>
        static PerformanceServerStatus ProcessPerformance()
        {
            const long MB = 1024 * 1024;
            var status = new PerformanceServerStatus();
            using (var process = Process.GetCurrentProcess())
            {
                status.PerformanceValues[PerformanceItemTypes.ProcessMemoryWorkingSet] = process.WorkingSet64 / MB;
                status.PerformanceValues[PerformanceItemTypes.ProcessMemoryPrivateWorkingSet] = process.PrivateMemorySize64 / MB;
                status.PerformanceValues[PerformanceItemTypes.ProcessUptime] = (long)(DateTime.Now - process.StartTime).TotalSeconds;
            }
            return status;
        }

        /// <summary>The client sessions logged in to the server now.</summary>
        public IList<UserSessionStatus> GetUserSessionStatus()
        {
            var store = Store;
            var version = store.LocalConfig.ProductVersion;
            return _connection.ServerHost.StoredSessions
                .Select(x => new UserSessionStatus
                {
                    UserId = x.UserId,
                    RemoteAddress = "127.0.0.1",
                    ConnectionType = x.ConnectionType,
                    ProductVersion = new Version(version),
                    ProductVersionInfo = version,
                    StartTime = x.StartTime,
                    PerformanceStatus = new PerformanceServerStatus()
                })
                .ToList();
        }

        /// <summary>
        /// Archive statistics per server: the local server's storages with the channels recorded in each
        /// (a channel by its source guid and title); other servers cannot be reached and list no storage.
        /// </summary>
        public IList<ArchiveStatistic.Server> GetArhiveStatistic(int serverId)
        {
            var store = Store;
            var archive = store.Read(x => x.Archive);
            var channels = store.All<DeviceChannel>();
            return store.All<Server>()
                .Where(x => serverId == 0 || x.Id == serverId)
                .Select(x => new ArchiveStatistic.Server
                {
                    Id = x.Id,
                    UpdateTime = DateTime.Now,
                    Storages = x.Id == store.LocalConfig.ServerId
                        ? GetRecordingStorageConfig().Directories.Select(d => new ArchiveStatistic.Storage
                        {
                            Path = d.Path,
                            Channels = archive.Where(a => a.StorageId == d.StorageId)
                                .Join(channels, a => a.ChannelId, c => c.Id, (a, c) => new ArchiveStatistic.Channel
                                {
                                    Id = c.SourceGuid.ToString("D").ToUpperInvariant(),
                                    Title = c.Title,
                                    Streams = a.Streams
                                })
                                .ToList()
                        }).ToList()
                        : new List<ArchiveStatistic.Storage>()
                })
                .ToList();
        }

        #endregion

        #region Storage

        public string GetDefaultRecordingPath()
        {
            return Path.Combine(_connection.ServerHost.DataFolder, "Recordings");
        }

        public RecordingStorageConfig GetRecordingStorageConfig()
        {
            var text = Store.GetSetting("RecordingStorageConfig");
            var config = text != null ? JsonConvert.DeserializeObject<RecordingStorageConfig>(text) : null;
            if (config == null)
            {
                config = new RecordingStorageConfig();
                var storage = Store.All<ServerStorage>().FirstOrDefault(x => x.ServerId == Store.LocalConfig.ServerId);
                config.Directories.Add(new RecordingStorageDirectory { StorageId = storage != null ? storage.Id : 0, Path = GetDefaultRecordingPath() });
            }
            return config;
        }

        public void SetRecordingStorageConfig(RecordingStorageConfig config)
        {
            if (config == null || config.Directories.Any(x => string.IsNullOrWhiteSpace(x.Path)))
                throw new CSException(ServerErrors.InvalidArgument);
            Store.SetSetting("RecordingStorageConfig", JsonConvert.SerializeObject(config));
        }

        /// <summary>Free and total space of each recording directory (of the drive it is on).</summary>
        public IList<RecordingDiskStatus> GetRecordingDiskInformation()
        {
            var result = new List<RecordingDiskStatus>();
            foreach (var directory in GetRecordingStorageConfig().Directories)
            {
                var status = new RecordingDiskStatus { Path = directory.Path, StorageId = directory.StorageId };
                try
                {
                    var root = Path.GetPathRoot(Path.GetFullPath(directory.Path));
                    var drive = DriveInfo.GetDrives().Where(x => x.IsReady && Path.GetFullPath(directory.Path).StartsWith(x.RootDirectory.FullName, StringComparison.Ordinal))
                        .OrderByDescending(x => x.RootDirectory.FullName.Length).FirstOrDefault() ?? new DriveInfo(root);
                    status.FreeSpaceMB = drive.AvailableFreeSpace / (1024 * 1024);
                    status.TotalSpaceMB = drive.TotalSize / (1024 * 1024);
                }
                catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException)
                {
                    status.ErrorCode = ex.HResult;
                }
                result.Add(status);
            }
            return result;
        }

        public AutoBackupConfigurationData GetAutoBackupConfiguration()
        {
            var text = Store.GetSetting("AutoBackupConfiguration");
            return text != null
                ? JsonConvert.DeserializeObject<AutoBackupConfigurationData>(text)
                : new AutoBackupConfigurationData { Directory = InformationHelper.GetBackupDirectory(), HistoryDepth = 5 };
        }

        public void SetAutoBackupConfiguration(AutoBackupConfigurationData config)
        {
            if (config == null || string.IsNullOrWhiteSpace(config.Directory) || config.Interval < 0 || config.HistoryDepth < 0)
                throw new CSException(ServerErrors.InvalidArgument);
            // The server plans the next backup: the first preferred time of day (UTC seconds) from now on; none while the interval is 0.
            var next = DateTime.UtcNow.Date.AddSeconds(config.PreferredTime);
            config.NextTime = config.Interval <= 0 ? default(DateTime) : next > DateTime.UtcNow ? next : next.AddDays(1);
            Store.SetSetting("AutoBackupConfiguration", JsonConvert.SerializeObject(config));
        }

        #endregion

        #region Installation

        public Dictionary<InstallationPackages, InstallationPackageData> GetInstallationPackages()
        {
            var text = Store.GetSetting("InstallationPackages");
            return text != null
                ? JsonConvert.DeserializeObject<Dictionary<InstallationPackages, InstallationPackageData>>(text)
                : new Dictionary<InstallationPackages, InstallationPackageData>();
        }

        public void SetInstallationPackages(Dictionary<InstallationPackages, InstallationPackageData> packages)
        {
            Store.SetSetting("InstallationPackages", JsonConvert.SerializeObject(packages));
        }

        public InstallationStatus GetInstallationStatus()
        {
            var store = Store;
            var tasks = GetInstallationTasks(store);
            var status = new InstallationStatus();
            foreach (var server in store.All<Server>())
            {
                InstallationServerStatus task;
                var local = server.Id == store.LocalConfig.ServerId;
                tasks.TryGetValue(server.Id, out task);
                status.ServerStatuses.Add(new InstallationServerStatus
                {
                    ObjectId = server.Id,
                    ConnectionResult = local ? 0 : ServerErrors.HostUnreachable,
                    // A reachable server without a task is free for one.
                    InstalationState = task != null ? task.InstalationState : local ? InstallationStates.Free : InstallationStates.None,
                    InstalationStateResult = task != null ? task.InstalationStateResult : 0,
                    TargetVersion = task != null ? task.TargetVersion : null,
                    ProductVersion = local ? new Version(store.LocalConfig.ProductVersion) : null,
                    // The local server runs on this machine, so it has the machine's architecture.
                    ProductArchitecture = local ? (Environment.Is64BitOperatingSystem ? 64 : 32) : 0,
                });
            }
            return status;
        }

        /// <summary>
        /// Starts or stops the installation task of a server (a remote server that cannot be reached refuses). The
        /// task checks the recording-server package of the target architecture against its stored checksum; no
        /// installer can run here, so a sound package ends as not applied (NotSupported), a missing or changed one
        /// as InvalidFile. Break (the Cancel button) ends the task and frees the server.
        /// </summary>
        public void ManageInstallationTask(InstallationTaskRequest request)
        {
            var store = Store;
            if (store.Find<Server>(request.ObjectId) == null)
                throw new CSException(ServerErrors.ObjectNotFound);
            if (request.ObjectId != store.LocalConfig.ServerId)
                throw new CSException(ServerErrors.HostUnreachable);
            var tasks = GetInstallationTasks(store);
            if (request.Command == InstallationTaskCommands.Break)
                tasks.Remove(request.ObjectId);
            else
            {
                InstallationPackageData package;
                GetInstallationPackages().TryGetValue(request.TargetArhitecture == 32 ? InstallationPackages.Recording32 : InstallationPackages.Recording64, out package);
                var sound = false;
                if (package != null && File.Exists(package.Path))
                    using (var md5 = System.Security.Cryptography.MD5.Create())
                        sound = string.Equals(BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(package.Path))).Replace("-", ""), package.Md5, StringComparison.OrdinalIgnoreCase);
                tasks[request.ObjectId] = new InstallationServerStatus
                {
                    ObjectId = request.ObjectId,
                    InstalationState = InstallationStates.ProblemApplied,
                    InstalationStateResult = sound ? ServerErrors.NotSupported : ServerErrors.InvalidFile,
                    TargetVersion = request.TargetVersion,
                };
            }
            store.SetSetting("InstallationTasks", JsonConvert.SerializeObject(tasks, new Newtonsoft.Json.Converters.VersionConverter()));
        }

        private static Dictionary<int, InstallationServerStatus> GetInstallationTasks(ServerStore store)
        {
            var text = store.GetSetting("InstallationTasks");
            return text != null
                ? JsonConvert.DeserializeObject<Dictionary<int, InstallationServerStatus>>(text, new Newtonsoft.Json.Converters.VersionConverter())
                : new Dictionary<int, InstallationServerStatus>();
        }

        public void ResetRemoteServer(int serverId)
        {
            var store = Store;
            if (store.Find<Server>(serverId) == null)
                throw new CSException(ServerErrors.ObjectNotFound);
            if (serverId != store.LocalConfig.ServerId)
                throw new CSException(ServerErrors.HostUnreachable);
        }

        #endregion

        #region Devices and channels

        public List<string> GetComPortList()
        {
            var store = Store;
            try
            {
                return SerialPort.GetPortNames().OrderBy(x => x).ToList();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is PlatformNotSupportedException)
            {
                return new List<string>();
            }
        }

        /// <summary>Lens profiles the server offers for a dewarping type (its settings "Lenses.<type number>"), numbered from 1.</summary>
        public List<LensDef> GetLensList(DewarpTypes type)
        {
            var text = Store.GetSetting("Lenses." + (int)type);
            return text != null ? text.Split(';').Select((x, i) => new LensDef { Id = i + 1, Title = x }).ToList() : new List<LensDef>();
        }

        DeviceModel ModelOf(DeviceChannel channel)
        {
            var store = Store;
            var stored = store.Find<DeviceChannel>(channel.Id);
            if (stored == null)
                throw new CSException(ServerErrors.ObjectNotFound);
            var device = store.Find<Device>(stored.ParentId);
            return device == null ? null : store.DeviceModels.FirstOrDefault(x => x.Id == device.ModelId);
        }

        /// <summary>The digital inputs of a channel's device: those its model defines.</summary>
        public List<DigitalInputDef> GetDigitalInputs(DeviceChannel channel)
        {
            var model = ModelOf(channel);
            return Store.Read(x => Held(x.DigitalInputs, model != null ? model.Id : 0));
        }

        /// <summary>The digital outputs of a channel's device: those its model defines.</summary>
        public List<DigitalOutputDef> GetDigitalOutputs(DeviceChannel channel)
        {
            var model = ModelOf(channel);
            return Store.Read(x => Held(x.DigitalOutputs, model != null ? model.Id : 0));
        }

        /// <summary>The video-analytics rules the channel's camera reports.</summary>
        public List<VcaRuleDef> GetVcaRules(DeviceChannel channel)
        {
            ModelOf(channel);
            return Store.Read(x => Held(x.VcaRules, channel.Id));
        }

        /// <summary>The PTZ presets the channel's camera reports.</summary>
        public List<PTZPresetDef> GetPTZPresets(DeviceChannel channel)
        {
            ModelOf(channel);
            return Store.Read(x => Held(x.PtzPresets, channel.Id));
        }

        static List<T> Held<T>(Dictionary<int, List<T>> table, int key)
        {
            List<T> held;
            return table.TryGetValue(key, out held) ? held : new List<T>();
        }

        /// <summary>The server's own property dialog of a channel: a native dialog the stand-in does not have.</summary>
        public bool ShowChannelProperties(int owner, string title, int channelId)
        {
            throw new CSException(ServerErrors.NotSupported);
        }

        public bool ShowServerVcaLicenseProperties(int owner, string title)
        {
            throw new CSException(ServerErrors.NotSupported);
        }

        #endregion

        #region Directory, maps and searches

        /// <summary>Groups of the directory (LDAP/AD) the server is joined to.</summary>
        public List<ExternalUserGroup> GetExternalUserGroups()
        {
            return Store.Read(x => x.ExternalUserGroups);
        }

        public string GetGeoMapUrl()
        {
            return Store.GetSetting("GeoMapUrl") ?? string.Empty;
        }

        public NetworkDevicesSearch CreateNetworkDevicesSearch()
        {
            return new NetworkDevicesSearch(Store.DeviceModels);
        }

        public NetworkServerSearch CreateNetworkServerSearch()
        {
            var store = Store;
            return new NetworkServerSearch(_connection.ServerHost);
        }

        #endregion

        public static string GetServerServiceName()
        {
            return "CentralServer";
        }

        public static string GetWatchdogServiceName()
        {
            return "CentralServerWatchdog";
        }
    }
}
