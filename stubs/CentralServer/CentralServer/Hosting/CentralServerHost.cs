// Stands in for the central server itself: an in-process server that holds the configuration objects, checks
// users and passwords, answers the licence and keeps its state in a data folder seeded from SeedData.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;

namespace CentralServer.Hosting
{
    public class CentralServerHost
    {
        private static CentralServerHost _default;
        private static readonly object DefaultLock = new object();

        private readonly object _sync = new object();
        private readonly string _dataFolder;
        private readonly Dictionary<int, ICSObject> _objects = new Dictionary<int, ICSObject>();
        private readonly List<DeviceModel> _deviceModels = new List<DeviceModel>();
        private License _license;
        private int _nextId;

        /// <summary>Loads the saved state of dataFolder, or the seed file when there is none yet.</summary>
        public CentralServerHost(string dataFolder, string seedFile)
        {
            _dataFolder = dataFolder;
            var stateFile = StateFile;
            Load(stateFile != null && File.Exists(stateFile) ? stateFile : seedFile);
        }

        /// <summary>
        /// The server the client connections reach. Its data folder is CENTRALSERVER_DATA, or CentralServerData
        /// in the user's local application data.
        /// </summary>
        public static CentralServerHost Default
        {
            get
            {
                lock (DefaultLock)
                {
                    if (_default == null)
                    {
                        var folder = Environment.GetEnvironmentVariable("CENTRALSERVER_DATA");
                        if (string.IsNullOrEmpty(folder))
                        {
                            folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CentralServerData");
                        }
                        _default = new CentralServerHost(folder, DefaultSeedFile);
                    }
                    return _default;
                }
            }
            set
            {
                lock (DefaultLock)
                {
                    _default = value;
                }
            }
        }

        public static string DefaultSeedFile
        {
            // CodeBase, not Location: a test runner that shadow-copies assemblies leaves the seed file behind.
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(CentralServerHost).Assembly.CodeBase).LocalPath), "SeedData.xml"); }
        }

        /// <summary>Raised when the server drops every client connection (a restart, or a test).</summary>
        public event EventHandler ConnectionsDropped;

        /// <summary>While false the server accepts no connection, as a stopped server.</summary>
        public bool IsRunning { get; set; } = true;

        public Server LocalServer
        {
            get { lock (_sync) return _objects.Values.OfType<Server>().FirstOrDefault(); }
        }

        private string StateFile
        {
            get { return string.IsNullOrEmpty(_dataFolder) ? null : Path.Combine(_dataFolder, "State.xml"); }
        }

        /// <summary>True when host (with or without :port) names this machine.</summary>
        public static bool IsThisMachine(string host)
        {
            if (string.IsNullOrWhiteSpace(host))
                return false;
            host = host.Trim();
            IPAddress address;
            if (host.StartsWith("[", StringComparison.Ordinal))
            {
                var end = host.IndexOf(']');
                host = end > 0 ? host.Substring(1, end - 1) : host;
            }
            else if (host.Count(c => c == ':') == 1)
            {
                host = host.Substring(0, host.IndexOf(':'));
            }
            if (IPAddress.TryParse(host, out address))
                return IPAddress.IsLoopback(address);
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Checks user and password: 0 when they are right, else the server's error code.</summary>
        public int Authenticate(string userName, string password, out User user)
        {
            lock (_sync)
            {
                user = _objects.Values.OfType<User>().FirstOrDefault(x =>
                    string.Equals(x.Title, userName, StringComparison.OrdinalIgnoreCase));
                if (user == null || !user.Enabled || (user.Password ?? string.Empty) != (password ?? string.Empty))
                {
                    user = null;
                    return CSException.AccessDenied;
                }
                if (user.Flags.HasFlag(UserFlags.MustChangePassword))
                    return CSException.PasswordChangeRequired;
                return 0;
            }
        }

        public License GetLicense()
        {
            lock (_sync)
            {
                return new License { Type = _license.Type, FeatureFlags = _license.FeatureFlags, ChannelCount = _license.ChannelCount };
            }
        }

        /// <summary>Replaces the licence (a test's own call; the seed licence grants no paid feature).</summary>
        public void SetLicense(License license)
        {
            lock (_sync)
            {
                _license = license;
            }
        }

        public IList<DeviceModel> GetDeviceModels()
        {
            lock (_sync) return _deviceModels.Select(x => (DeviceModel)x.Clone()).ToList();
        }

        public IList<ICSObject> GetObjects(ObjectRequestEx request)
        {
            lock (_sync)
            {
                var result = new List<ICSObject>();
                foreach (var type in request.ObjectTypes.Distinct())
                {
                    IEnumerable<ICSObject> objects;
                    if (type == CSObjectTypes.Resource)
                        objects = _objects.Values.OfType<IResource>().Select(ToResource);
                    else if (type == CSObjectTypes.DeviceModel)
                        objects = _deviceModels;
                    else
                        objects = _objects.Values.Where(x => x.ObjectType == type);
                    if (request.Resources != null && request.Resources.Count > 0)
                        objects = objects.Where(x => request.Resources.Contains(x.Id));
                    result.AddRange(objects.Select(x => x.Clone()));
                }
                return result;
            }
        }

        public T GetObject<T>(int id) where T : class, ICSObject
        {
            lock (_sync)
            {
                ICSObject value;
                return _objects.TryGetValue(id, out value) ? (T)(value as T)?.Clone() : null;
            }
        }

        /// <summary>Applies every change of the request, or none when one of them fails.</summary>
        public UpdateResult Update(UpdateRequest request)
        {
            lock (_sync)
            {
                var result = new UpdateResult { Cookie = request.Cookie };
                foreach (var item in request.UpdateRequestObjects)
                {
                    var exists = item.CSObject != null && _objects.ContainsKey(item.CSObject.Id);
                    if (item.CSObject == null || (item.OperationType != RequestOperationType.AddCSObject && !exists))
                    {
                        result.ErrorCode = CSException.ObjectNotFound;
                        return result;
                    }
                }
                foreach (var item in request.UpdateRequestObjects)
                {
                    var value = item.CSObject.Clone();
                    switch (item.OperationType)
                    {
                        case RequestOperationType.AddCSObject:
                            var clientId = value.Id;
                            value.Id = ++_nextId;
                            result.Map[clientId] = value.Id;
                            _objects.Add(value.Id, value);
                            break;
                        case RequestOperationType.UpdateCSObject:
                            _objects[value.Id] = value;
                            break;
                        case RequestOperationType.RemoveCSObject:
                            _objects.Remove(value.Id);
                            break;
                    }
                }
                Save();
                return result;
            }
        }

        public int ChangePassword(int userId, string oldPassword, string newPassword)
        {
            lock (_sync)
            {
                ICSObject value;
                var user = _objects.TryGetValue(userId, out value) ? value as User : null;
                if (user == null)
                    return CSException.ObjectNotFound;
                if (user.Flags.HasFlag(UserFlags.CannotChangePassword))
                    return CSException.PasswordChangeNotAllowed;
                if ((user.Password ?? string.Empty) != (oldPassword ?? string.Empty))
                    return CSException.AccessDenied;
                string message;
                if (!GetPasswordPolicies(user).ValidatePassword(newPassword, out message))
                    return CSException.PasswordPolicyViolated;
                user.Password = newPassword;
                user.Flags &= ~UserFlags.MustChangePassword;
                Save();
                return 0;
            }
        }

        public Quanelin.UserPasswordPolicies GetPasswordPolicies(User user)
        {
            return new Quanelin.UserPasswordPolicies
            {
                UserCannotChangePassword = user.Flags.HasFlag(UserFlags.CannotChangePassword),
                MinimumLength = 4,
                RequireDigit = false
            };
        }

        /// <summary>Drops every client connection, as a server restart does.</summary>
        public void DropConnections()
        {
            var handler = ConnectionsDropped;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private static Resource ToResource(IResource value)
        {
            var typed = value as TypedResource;
            var channel = value as DeviceChannel;
            return new Resource
            {
                Id = value.Id,
                Type = value.Type,
                Title = value.Title,
                OrganizationId = value.OrganizationId,
                ParentId = typed != null ? typed.ParentId : 0,
                ServerId = channel != null ? channel.ServerId : 0
            };
        }

        private void Load(string file)
        {
            SeedData data;
            using (var stream = File.OpenRead(file))
            {
                data = (SeedData)new DataContractSerializer(typeof(SeedData)).ReadObject(stream);
            }
            _license = data.License ?? new License { Type = LicenseTypes.Free };
            _deviceModels.AddRange(data.DeviceModels ?? new List<DeviceModel>());
            IEnumerable<ICSObject> all = (data.Servers ?? new List<Server>()).Cast<ICSObject>()
                .Concat(data.Users ?? new List<User>())
                .Concat(data.Organizations ?? new List<Organization>())
                .Concat(data.Devices ?? new List<Device>())
                .Concat(data.Channels ?? new List<DeviceChannel>());
            foreach (var value in all)
                _objects.Add(value.Id, value);
            _nextId = _objects.Keys.DefaultIfEmpty(0).Max();
        }

        private void Save()
        {
            var stateFile = StateFile;
            if (stateFile == null)
                return;
            Directory.CreateDirectory(_dataFolder);
            var data = new SeedData
            {
                License = _license,
                Servers = _objects.Values.OfType<Server>().ToList(),
                Users = _objects.Values.OfType<User>().ToList(),
                Organizations = _objects.Values.OfType<Organization>().ToList(),
                DeviceModels = _deviceModels.ToList(),
                Devices = _objects.Values.OfType<Device>().ToList(),
                Channels = _objects.Values.OfType<DeviceChannel>().ToList()
            };
            using (var stream = File.Create(stateFile))
            {
                new DataContractSerializer(typeof(SeedData)).WriteObject(stream, data);
            }
        }
    }
}
