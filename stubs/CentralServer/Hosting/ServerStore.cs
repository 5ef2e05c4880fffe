// Stand-in for the central server's configuration database and its request handling: reads, all-or-
// nothing updates with error codes, users and passwords, licence; kept as JSON in the data folder and
// seeded from CentralServerSeed.json shipped beside the assembly. The licence is not read from any file:
// it grants no paid feature unless a test's own SetLicense call replaces it (in memory only); only then does
// a licence file read as that licence (InformationHelper.GetLicenseInformation).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CentralServer.Hosting
{
    /// <summary>
    /// Holds the whole server state in one StoreState, loaded from state.json in the data folder or
    /// seeded from the seed text, and writes it back after changes through a temporary file. Most
    /// public members lock _sync, call ReloadIfChanged so writes by another process sharing the
    /// folder are picked up, and hand out copies made by CsObjectSerializer.Copy rather than stored
    /// objects. Update applies a batch to a copy of the objects and password table and swaps them
    /// in only after every item and reference check passes. The licence lives only in memory and
    /// never reaches the file.
    /// </summary>
    internal class ServerStore
    {
        public const string StateFileName = "state.json";
        public const string SeedFileName = "CentralServerSeed.json";

        readonly object _sync = new object();
        readonly string _folder;
        StoreState _state;

        ServerStore(string folder, StoreState state)
        {
            _folder = folder;
            _state = state;
        }

        public string Folder
        {
            get { return _folder; }
        }

        public static ServerStore Open(string folder, string seedFile)
        {
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, StateFileName);
            // An existing state file wins over the seed; a seeded state is written at once below,
            // while a loaded one only records the file's write time so ReloadIfChanged does not
            // read it again.
            StoreState state = File.Exists(path)
                ? JsonConvert.DeserializeObject<StoreState>(File.ReadAllText(path), CsObjectSerializer.Settings)
                : Seed(ReadSeedText(seedFile));
            var store = new ServerStore(folder, state) { _seedFile = seedFile };
            if (!File.Exists(path))
                store.Save();
            else
                store._loadedWriteTime = File.GetLastWriteTimeUtc(path);
            return store;
        }

        /// <summary>The local settings kept in a server's data folder, or null when the folder holds no server.</summary>
        public static LocalServerConfig ReadLocalConfig(string folder)
        {
            try
            {
                var path = Path.Combine(folder, StateFileName);
                // A missing file, a missing LocalConfig key or a value that is not a JSON object
                // all give null, as do the read and parse errors caught below.
                var config = File.Exists(path) ? JObject.Parse(File.ReadAllText(path))["LocalConfig"] : null;
                return config != null && config.Type == JTokenType.Object ? config.ToObject<LocalServerConfig>() : null;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is JsonException)
            {
                return null;
            }
        }

        public static void Delete(string folder)
        {
            var path = Path.Combine(folder, StateFileName);
            if (File.Exists(path))
                File.Delete(path);
        }

        string _seedFile;

        /// <summary>The seed file, or the copy built into this assembly when the file is missing.</summary>
        static string ReadSeedText(string seedFile)
        {
            if (!string.IsNullOrEmpty(seedFile) && File.Exists(seedFile))
                return File.ReadAllText(seedFile);
            var assembly = typeof(ServerStore).Assembly;
            var name = assembly.GetManifestResourceNames().First(x => x.EndsWith(SeedFileName, StringComparison.Ordinal));
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Seed format: { "LocalConfig": {...}, "DeviceModels": [...], "Settings": {...},
        /// "Objects": { "Server": [...], "User": [{ ..., "Password": "..." }], ... } }.
        /// Each key under Objects names a class of the CentralServer namespace.
        /// </summary>
        internal static StoreState Seed(string seedText)
        {
            var seed = JObject.Parse(seedText);
            var state = new StoreState();
            if (seed["LocalConfig"] != null)
                state.LocalConfig = seed["LocalConfig"].ToObject<LocalServerConfig>();
            if (seed["DeviceModels"] != null)
                state.DeviceModels = seed["DeviceModels"].ToObject<List<DeviceModel>>();
            if (seed["Settings"] != null)
                state.Settings = seed["Settings"].ToObject<Dictionary<string, string>>();
            state.DigitalInputs = Section(seed, "DigitalInputs", state.DigitalInputs);
            state.DigitalOutputs = Section(seed, "DigitalOutputs", state.DigitalOutputs);
            state.PtzPresets = Section(seed, "PtzPresets", state.PtzPresets);
            state.VcaRules = Section(seed, "VcaRules", state.VcaRules);
            state.ExternalUserGroups = Section(seed, "ExternalUserGroups", state.ExternalUserGroups);
            state.Archive = Section(seed, "Archive", state.Archive);
            var objects = (JObject)seed["Objects"] ?? new JObject();
            foreach (var property in objects.Properties())
            {
                // GetType with true throws when a key under Objects names no type in the assembly
                // of CsObject, so an unknown key fails the whole seed.
                var type = typeof(CsObject).Assembly.GetType("CentralServer." + property.Name, true);
                foreach (var item in (JArray)property.Value)
                {
                    var csObject = (CsObject)item.ToObject(type);
                    var user = csObject as User;
                    if (user != null)
                    {
                        // Seeded plain-text passwords become salted hash records keyed by user id
                        // and are cleared from the stored object.
                        state.Passwords[user.Id] = PasswordRecord.Create(user.Password);
                        user.Password = null;
                    }
                    // A device's configuration flags are its model's capabilities.
                    var device = csObject as Device;
                    var model = device != null ? state.DeviceModels.FirstOrDefault(x => x.Id == device.ModelId) : null;
                    if (model != null)
                        device.ConfigFlags = model.Capabilities;
                    state.Objects.Add(csObject);
                }
            }
            // NextId starts above the highest seeded id, e.g. ids 1, 5 and 12 give 13; with no
            // objects the max part gives 1.
            state.NextId = Math.Max(state.NextId, state.Objects.Select(x => x.Id).DefaultIfEmpty(0).Max() + 1);
            // Each data folder seeded is a server of its own: the local server gets an id of its own.
            state.LocalConfig.ServerGuid = Guid.NewGuid();
            foreach (var server in state.Objects.OfType<Server>().Where(x => x.Id == state.LocalConfig.ServerId))
            {
                server.ServerGuid = state.LocalConfig.ServerGuid;
                server.Key = server.ServerGuid.ToString();
            }
            return state;
        }

        static T Section<T>(JObject seed, string name, T empty)
        {
            return seed[name] != null ? seed[name].ToObject<T>() : empty;
        }

        static License NoPaidFeatures()
        {
            return new License { Type = LicenseTypes.Free, FeatureFlags = LicenseFeatures.None, ChannelCount = 4 };
        }

        void Save()
        {
            var path = Path.Combine(_folder, StateFileName);
            var temp = path + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(_state, CsObjectSerializer.Settings));
            if (File.Exists(path))
                File.Delete(path);
            File.Move(temp, path);
            _loadedWriteTime = File.GetLastWriteTimeUtc(path);
        }

        DateTime _loadedWriteTime;

        /// <summary>
        /// Another process on this machine (the console and the wizards program share the data folder)
        /// may have written the state: read it again when the file changed since this store read or wrote it.
        /// </summary>
        void ReloadIfChanged()
        {
            var path = Path.Combine(_folder, StateFileName);
            try
            {
                if (!File.Exists(path))
                    return;
                var written = File.GetLastWriteTimeUtc(path);
                if (written == _loadedWriteTime)
                    return;
                var state = JsonConvert.DeserializeObject<StoreState>(File.ReadAllText(path), CsObjectSerializer.Settings);
                // A file that deserializes to null keeps the current state but still records the
                // write time, so the same file is not parsed again.
                if (state != null)
                    _state = state;
                _loadedWriteTime = written;
            }
            catch (IOException)
            {
                // The other process is writing it; this store keeps what it has.
            }
            catch (JsonException)
            {
            }
        }

        #region Local server and licence

        public LocalServerConfig LocalConfig
        {
            get { lock (_sync) return CsObjectSerializer.Copy(_state.LocalConfig); }
        }

        public void UpdateLocalConfig(Action<LocalServerConfig> change)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                change(_state.LocalConfig);
                Save();
            }
        }

        License _license;

        public License License
        {
            get { lock (_sync) return CsObjectSerializer.Copy(_license ?? NoPaidFeatures()); }
        }

        /// <summary>A copy of the licence a test's own SetLicense call set, or null when none did.</summary>
        public License SetLicenseOrNull
        {
            get { lock (_sync) return _license == null ? null : CsObjectSerializer.Copy(_license); }
        }

        /// <summary>Only a test's own call sets another licence; it is kept in memory, never written.</summary>
        public void SetLicense(License license)
        {
            lock (_sync)
                _license = CsObjectSerializer.Copy(license);
        }

        /// <summary>A copy of what the server holds besides its objects (device data, archive).</summary>
        public T Read<T>(Func<StoreState, T> read)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                return CsObjectSerializer.Copy(read(_state));
            }
        }

        public IList<DeviceModel> DeviceModels
        {
            get { lock (_sync) return CsObjectSerializer.Copy(_state.DeviceModels); }
        }

        public string GetSetting(string key)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                string value;
                return _state.Settings.TryGetValue(key, out value) ? value : null;
            }
        }

        public void SetSetting(string key, string value)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                _state.Settings[key] = value;
                Save();
            }
        }

        #endregion

        #region Users and passwords

        /// <summary>
        /// Checks a login; answers 0, or the error code, with the user's id. The journal records the client's
        /// address (the users' journal shows it as the connection address) and what happened.
        /// </summary>
        public int Authenticate(string userName, string password, out int userId, string address = null)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                userId = 0;
                var user = _state.Objects.OfType<User>()
                    .FirstOrDefault(x => string.Equals(x.Title, userName, StringComparison.OrdinalIgnoreCase));
                PasswordRecord record = null;
                // An unknown name, a user without a password record and a wrong password all give
                // InvalidCredentials; only a correct password on a disabled account gives
                // AccountDisabled.
                var refused = user == null || !_state.Passwords.TryGetValue(user.Id, out record) || !record.Matches(password)
                    ? ServerErrors.InvalidCredentials
                    : !user.Enabled ? ServerErrors.AccountDisabled : ServerErrors.Success;
                if (refused != ServerErrors.Success)
                {
                    // A refused login is journaled under the user's id when the name matched a
                    // user, else under 0, and saved before returning.
                    AddAudit(user != null ? user.Id : 0, new[] { address }, "AccessControl", "LoginFailed", 0, "Login refused for " + userName);
                    Save();
                    return refused;
                }
                userId = user.Id;
                AddAudit(userId, new[] { address }, "AccessControl", "UserLoggedIn", 0, "Login " + user.Title);
                Save();
                // These checks come after the successful login is journaled and userId is set, so
                // PasswordChangeRequired still reports the user's id.
                if (user.Flags.HasFlag(UserFlags.MustChangePassword))
                    return ServerErrors.PasswordChangeRequired;
                var expiration = GetPolicies().PasswordExpirationPeriod;
                // Example: an expiration of 90 days and a password changed 100 days ago gives
                // PasswordChangeRequired; a period of 0 or less turns expiry off.
                if (expiration > 0 && !user.Flags.HasFlag(UserFlags.PasswordNeverExpires)
                    && record.ChangedUtc.AddDays(expiration) < DateTime.UtcNow)
                    return ServerErrors.PasswordChangeRequired;
                return ServerErrors.Success;
            }
        }

        /// <summary>A copy of the user, with IsAdministrator set when a built-in group holding the user is named Administrators.</summary>
        public User GetUser(int userId)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                var user = CsObjectSerializer.Copy(_state.Objects.OfType<User>().FirstOrDefault(x => x.Id == userId));
                if (user != null)
                {
                    user.Password = null;
                    var groups = _state.Objects.OfType<Relation>().Where(x => x.ChildId == userId).Select(x => x.ParentId).ToList();
                    user.IsAdministrator = _state.Objects.OfType<UserGroup>()
                        .Any(x => groups.Contains(x.Id) && x.IsSystemObject && x.Title == "Administrators");
                }
                return user;
            }
        }

        public UserPolicies GetPolicies()
        {
            lock (_sync)
            {
                ReloadIfChanged();
                var policies = _state.Objects.OfType<Policies>().FirstOrDefault();
                return policies != null ? policies.GetUserPolicies() : new UserPolicies();
            }
        }

        /// <summary>The policy a user's new password must meet, with UserCannotChangePassword set from the user.</summary>
        public Quanelin.UserPasswordPolicies GetUserPasswordPolicies(int userId)
        {
            var user = GetUser(userId);
            return new Quanelin.UserPasswordPolicies(GetPolicies(), user != null && user.Flags.HasFlag(UserFlags.CannotChangePassword));
        }

        public void ChangePassword(int userId, string oldPassword, string newPassword)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                var user = _state.Objects.OfType<User>().FirstOrDefault(x => x.Id == userId);
                PasswordRecord record;
                if (user == null || !_state.Passwords.TryGetValue(userId, out record) || !record.Matches(oldPassword))
                    throw new CSException(ServerErrors.InvalidCredentials);
                var policy = GetUserPasswordPolicies(userId);
                if (policy.UserCannotChangePassword)
                    throw new CSException(ServerErrors.PasswordChangeNotAllowed);
                string message;
                if (!policy.ValidatePassword(newPassword, out message))
                    throw new CSException(ServerErrors.PasswordPolicyViolation, message);
                var remember = GetPolicies().NumberPreviousPasswordsToRemember;
                var history = record.History.Concat(new[] { record.Hash }).ToList();
                if (remember > 0)
                {
                    // The probe reuses the record's salt so its hash compares with earlier ones;
                    // e.g. remember 3 with four history entries checks the last three, the current
                    // hash included.
                    var probe = new PasswordRecord { Salt = record.Salt };
                    if (history.Skip(Math.Max(0, history.Count - remember)).Contains(probe.HashOf(newPassword)))
                        throw new CSException(ServerErrors.PasswordPolicyViolation, "The new password was used before.");
                }
                var newRecord = PasswordRecord.Create(newPassword);
                newRecord.Salt = record.Salt;
                newRecord.Hash = newRecord.HashOf(newPassword);
                // At most the last 10 hashes are kept, the replaced current one included, and the
                // new record keeps the old salt.
                newRecord.History = history.Skip(Math.Max(0, history.Count - 10)).ToList();
                _state.Passwords[userId] = newRecord;
                user.Flags &= ~UserFlags.MustChangePassword;
                AddAudit(userId, new[] { "Password of " + user.Title + " changed" }, "AccessControl", "PasswordChanged", userId, user.Title);
                Save();
            }
        }

        #endregion

        #region Reads

        public IList<ICSObject> GetObjects(ObjectRequestEx request)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                var result = new List<ICSObject>();
                // The requested resources themselves, then the objects of the requested types (theirs, when
                // resources are named).
                foreach (var resource in request.Resources)
                {
                    // A named resource is added only when an IResource with that id exists; ids
                    // that match nothing are skipped.
                    var stored = _state.Objects.FirstOrDefault(x => x.Id == resource.Id && x is IResource);
                    if (stored != null)
                        result.Add(stored);
                }
                {
                    foreach (var type in request.ObjectTypes.Distinct())
                    {
                        var ofType = OfType(type).ToList();
                        if (request.Resources.Count == 0)
                            result.AddRange(ofType);
                        else
                            foreach (var resource in request.Resources)
                                result.AddRange(ofType.Where(x => BelongsTo(x, resource.Id, type)));
                    }
                }
                // Results are copies with user passwords cleared, so callers cannot change stored
                // objects through them.
                return result.Distinct().Select(CsObjectSerializer.Copy).Select(Strip).ToList();
            }
        }

        public IList<ICSObject> GetObjects(IEnumerable<CSObjectTypes> types)
        {
            var request = new ObjectRequestEx();
            request.ObjectTypes.AddRange(types);
            return GetObjects(request);
        }

        public T Find<T>(int id) where T : class, ICSObject
        {
            lock (_sync)
            {
                ReloadIfChanged();
                return CsObjectSerializer.Copy(_state.Objects.OfType<T>().FirstOrDefault(x => x.Id == id));
            }
        }

        public IList<T> All<T>()
        {
            lock (_sync)
            {
                ReloadIfChanged();
                return CsObjectSerializer.Copy(_state.Objects.OfType<T>().ToList());
            }
        }

        static ICSObject Strip(ICSObject csObject)
        {
            var user = csObject as User;
            if (user != null)
                user.Password = null;
            return csObject;
        }

        IEnumerable<ICSObject> OfType(CSObjectTypes type)
        {
            switch (type)
            {
                case CSObjectTypes.Resource:
                case CSObjectTypes._Resource:
                case CSObjectTypes.ResourceList:
                    return _state.Objects.OfType<IResource>().Select(x => (ICSObject)new Resource(x));
                case CSObjectTypes.ResourceMembership:
                    return _state.Objects.OfType<Relation>();
                case CSObjectTypes.ResourceUser:
                    return _state.Objects.OfType<Permission>();
                case CSObjectTypes.TimeZone:
                    return SystemTimeZones();
                default:
                    // Alias types such as Camera read the objects stored under their canonical
                    // type, here DeviceChannel.
                    var aliased = ObjectTypeMap.Canonical(type);
                    return _state.Objects.Where(x => x.ObjectType == aliased);
            }
        }

        /// <summary>The time zones of the server machine, numbered in the order the system lists them.</summary>
        static IEnumerable<ICSObject> SystemTimeZones()
        {
            int id = 1;
            foreach (var zone in TimeZoneInfo.GetSystemTimeZones())
            {
                yield return new TimeZone
                {
                    Id = id++,
                    Title = zone.DisplayName
                };
            }
        }

        /// <summary>Whether an object belongs to a resource: is it, names it as parent/owner/target, or links it.</summary>
        static bool BelongsTo(ICSObject csObject, int resourceId, CSObjectTypes requested)
        {
            if (csObject.Id == resourceId && csObject is IResource)
                return true;
            var relation = csObject as Relation;
            if (relation != null)
                return requested == CSObjectTypes.ResourceMembership
                    ? relation.ChildId == resourceId || relation.ParentId == resourceId
                    : relation.ParentId == resourceId || relation.ChildId == resourceId;
            // Other objects belong when any public int property named in OwnerProperties equals
            // the resource id, e.g. a Permission whose RecipientId is 7 belongs to resource 7.
            foreach (var property in csObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.PropertyType != typeof(int) || !property.CanRead || !OwnerProperties.Contains(property.Name))
                    continue;
                if ((int)property.GetValue(csObject, null) == resourceId)
                    return true;
            }
            return false;
        }

        static readonly HashSet<string> OwnerProperties = new HashSet<string>
        {
            "ParentId", "ResourceId", "ServerId", "SourceId", "TargetId", "RecipientId", "OrganizationId", "ChannelId"
        };

        #endregion

        #region Updates

        /// <summary>Applies a batch all or nothing; on failure nothing is stored and the result names the object.</summary>
        public UpdateResult Update(UpdateRequest request, int userId)
        {
            var result = new UpdateResult();
            lock (_sync)
            {
                ReloadIfChanged();
                // The batch works on a deep copy of the objects and a new password dictionary, so
                // an early return leaves _state untouched.
                var working = CsObjectSerializer.Copy(_state.Objects);
                var passwords = new Dictionary<int, PasswordRecord>(_state.Passwords);
                var nextId = _state.NextId;

                var items = request.UpdateRequestObjects
                    .Select(x => new { Request = x, Operation = Effective(x), Object = (CsObject)CsObjectSerializer.Copy(x.CSObject) })
                    .ToList();
                // Password changes are recorded once the batch is stored (Apply clears the password it takes).
                var passwordChanges = items.Where(x => x.Object is User && !IsCreate(x.Operation) && !string.IsNullOrEmpty(((User)x.Object).Password))
                    .Select(x => (User)x.Object).ToList();

                // New objects get their ids first, so references between objects of one batch resolve.
                foreach (var item in items.Where(x => IsCreate(x.Operation)))
                {
                    // Example: creating objects with client ids -1 and -2 while NextId is 40 gives
                    // them 40 and 41 and maps -1 to 40, -2 to 41; an id of 0 gets a new id but no
                    // map entry.
                    var oldId = item.Object.Id;
                    item.Object.Id = nextId++;
                    if (oldId != 0 && !result.Map.ContainsKey(oldId))
                        result.Map[oldId] = item.Object.Id;
                }
                // RemapIds then rewrites mapped negative references, such as a relation's ParentId
                // -1 to 40, so items may refer to creations earlier or later in the batch.
                foreach (var item in items)
                    RemapIds(item.Object, result.Map);

                // Only administrators change the configuration.
                if (items.Count > 0 && !IsAdministrator(userId))
                {
                    result.ErrorCode = ServerErrors.AccessDenied;
                    result.ErrorMessage = CSException.GetErrorMessage(ServerErrors.AccessDenied);
                    result.Cookie = items[0].Request.Cookie;
                    result.Map.Clear();
                    return result;
                }

                // SyncParentRelation draws ids for new relations from _pendingNextId, which
                // continues after the created ids and becomes NextId only when the batch succeeds.
                _pendingNextId = nextId;
                foreach (var item in items)
                {
                    int error;
                    string message;
                    if (!Apply(working, passwords, item.Operation, item.Object, out error, out message))
                    {
                        result.ErrorCode = error;
                        result.ErrorMessage = message ?? CSException.GetErrorMessage(error);
                        result.Cookie = item.Request.Cookie;
                        result.Map.Clear();
                        return result;
                    }
                }

                // References are checked once the whole batch is applied, so its order does not matter.
                foreach (var item in items.Where(x => IsDelete(x.Operation)))
                {
                    var id = item.Object.Id;
                    if (working.Any(x => (x is Device && ((Device)x).ParentId == id) || (x is DeviceChannel && ((DeviceChannel)x).ParentId == id)))
                    {
                        result.ErrorCode = ServerErrors.InvalidArgument;
                        result.ErrorMessage = "The object still has devices or channels; delete them with it.";
                        result.Cookie = item.Request.Cookie;
                        result.Map.Clear();
                        return result;
                    }
                }
                // A channel runs on its device's server: one stored without a server gets its device's.
                foreach (var channel in working.OfType<DeviceChannel>().Where(x => x.ServerId == 0))
                {
                    var device = working.OfType<Device>().FirstOrDefault(x => x.Id == channel.ParentId);
                    if (device != null)
                        channel.ServerId = device.ParentId;
                }
                foreach (var item in items.Where(x => !IsDelete(x.Operation)))
                {
                    var message = CheckReferences(working, item.Object);
                    if (message != null)
                    {
                        result.ErrorCode = ServerErrors.InvalidArgument;
                        result.ErrorMessage = message;
                        result.Cookie = item.Request.Cookie;
                        result.Map.Clear();
                        return result;
                    }
                }

                _state.Objects = working;
                _state.Passwords = passwords;
                _state.NextId = _pendingNextId;
                AddAudit(userId, items.Select(x => x.Request.OperationType + " " + x.Object.GetType().Name + " " + x.Object.Id), "ConfigurationActions", "ConfigurationChanged");
                foreach (var user in passwordChanges)
                    AddAudit(userId, new[] { "Password of " + user.Title + " changed" }, "AccessControl", "PasswordChanged", user.Id, user.Title);
                Save();
            }
            return result;
        }

        void AddAudit(int userId, IEnumerable<string> lines, string eventClass, string eventType, int objectId = 0, string objectName = null)
        {
            var id = _state.Audit.Count == 0 ? 1 : _state.Audit.Max(x => x.Id) + 1;
            foreach (var line in lines)
            {
                _state.Audit.Add(new AuditRecordData
                {
                    Id = id++,
                    Time = DateTime.Now,
                    ServerId = _state.LocalConfig.ServerId,
                    UserId = userId,
                    Class = eventClass,
                    Event = eventType,
                    ObjectId = objectId,
                    ObjectName = objectName,
                    Text = line
                });
            }
            if (_state.Audit.Count > 5000)
                _state.Audit.RemoveRange(0, _state.Audit.Count - 5000);
        }

        public void AddAudit(int userId, string text, int serverId)
        {
            AddAudit(userId, text, "OperatorActions", "EventTested");
        }

        public void AddAudit(int userId, string text, string eventClass, string eventType, string objectName = null)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                AddAudit(userId, new[] { text }, eventClass, eventType, 0, objectName);
                Save();
            }
        }

        public IList<AuditRecordData> GetAudit()
        {
            lock (_sync)
            {
                ReloadIfChanged();
                return CsObjectSerializer.Copy(_state.Audit);
            }
        }

        /// <summary>Merge stores an object: one new to the server (the client's negative id) is created, a known one updated.</summary>
        static RequestOperationType Effective(UpdateRequestObject request)
        {
            if (request.OperationType != RequestOperationType.Merge)
                return request.OperationType;
            // Merge with a negative id creates; any other id, 0 included, updates and fails with
            // ObjectNotFound when no such object exists.
            return request.CSObject.Id < 0 ? RequestOperationType.Create : RequestOperationType.Update;
        }

        internal static bool IsCreate(RequestOperationType type)
        {
            return type == RequestOperationType.New || type == RequestOperationType.Create || type == RequestOperationType.Insert
                || type == RequestOperationType.Add || type == RequestOperationType.AddCSObject;
        }

        internal static bool IsDelete(RequestOperationType type)
        {
            return type == RequestOperationType.Delete || type == RequestOperationType.RemoveCSObject;
        }

        static void RemapIds(CsObject csObject, Dictionary<int, int> map)
        {
            if (map.Count == 0)
                return;
            foreach (var property in csObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Id itself is left alone, and only negative values found in the map change; a
                // negative reference with no map entry stays as it is.
                if (property.PropertyType != typeof(int) || !property.CanRead || !property.CanWrite || property.Name == "Id")
                    continue;
                var value = (int)property.GetValue(csObject, null);
                int newId;
                if (value < 0 && map.TryGetValue(value, out newId))
                    property.SetValue(csObject, newId, null);
            }
        }

        bool Apply(List<CsObject> working, Dictionary<int, PasswordRecord> passwords, RequestOperationType operation,
            CsObject csObject, out int error, out string message)
        {
            error = 0;
            message = null;
            // An object matches only with the same id and the same runtime type, so an update of
            // another class with a reused id counts as not found.
            var existing = working.FirstOrDefault(x => x.Id == csObject.Id && x.GetType() == csObject.GetType());

            // A plain resource-table row stands for the stored resource with its id: deleting it deletes
            // that resource, updating it renames it (title, organization).
            var row = csObject as Resource;
            if (row != null && !IsCreate(operation))
            {
                var target = working.FirstOrDefault(x => x.Id == row.Id && x is CsResource);
                if (target == null)
                {
                    error = ServerErrors.ObjectNotFound;
                    return false;
                }
                if (!IsDelete(operation))
                {
                    var renamed = (CsResource)CsObjectSerializer.Copy(target);
                    renamed.Title = row.Title;
                    renamed.OrganizationId = row.OrganizationId;
                    return Apply(working, passwords, operation, renamed, out error, out message);
                }
                csObject = target;
                existing = target;
            }

            if (IsDelete(operation))
            {
                if (existing == null)
                {
                    error = ServerErrors.ObjectNotFound;
                    return false;
                }
                var resource = existing as IResource;
                if (resource != null && resource.IsSystemObject)
                {
                    error = ServerErrors.SystemObject;
                    return false;
                }
                working.Remove(existing);
                if (resource != null)
                {
                    // Deleting a resource also drops relations on either side of it, permissions
                    // on it or held by it, and any password record under its id.
                    working.RemoveAll(x => x is Relation && (((Relation)x).ParentId == existing.Id || ((Relation)x).ChildId == existing.Id));
                    working.RemoveAll(x => x is Permission && (((Permission)x).ResourceId == existing.Id || ((Permission)x).RecipientId == existing.Id));
                    passwords.Remove(existing.Id);
                }
                return true;
            }

            if (!IsCreate(operation) && existing == null)
            {
                error = ServerErrors.ObjectNotFound;
                return false;
            }

            var newResource = csObject as IResource;
            if (newResource != null)
            {
                if (string.IsNullOrWhiteSpace(newResource.Title) && !(csObject is Resource))
                {
                    error = ServerErrors.InvalidArgument;
                    message = "The name must not be empty.";
                    return false;
                }
                // Titles must be unique, ignoring case, only among users, user groups and servers
                // of the same class.
                if ((csObject is User || csObject is UserGroup || csObject is Server)
                    && working.Any(x => x.GetType() == csObject.GetType() && x.Id != csObject.Id
                        && string.Equals(((IResource)x).Title, newResource.Title, StringComparison.OrdinalIgnoreCase)))
                {
                    error = ServerErrors.DuplicateTitle;
                    return false;
                }
            }

            var relation = csObject as Relation;
            // A relation that already exists is not stored twice.
            if (relation != null && IsCreate(operation)
                && working.OfType<Relation>().Any(x => x.ParentId == relation.ParentId && x.ChildId == relation.ChildId))
                return true;

            var user = csObject as User;
            if (user != null)
            {
                if (!string.IsNullOrEmpty(user.Password))
                {
                    var policy = new Quanelin.UserPasswordPolicies(GetPoliciesFrom(working), false);
                    string policyMessage;
                    if (!policy.ValidatePassword(user.Password, out policyMessage))
                    {
                        error = ServerErrors.PasswordPolicyViolation;
                        message = policyMessage;
                        return false;
                    }
                    // A user sent with a password gets a new salted record, replacing its history;
                    // a new user without one gets a record for the empty password, and an existing
                    // one keeps its record.
                    passwords[user.Id] = PasswordRecord.Create(user.Password);
                }
                else if (!passwords.ContainsKey(user.Id))
                {
                    passwords[user.Id] = PasswordRecord.Create(string.Empty);
                }
                user.Password = null;
            }

            SyncParentRelation(working, csObject);

            if (existing != null)
            {
                var existingResource = existing as IResource;
                // An update keeps a stored system object's IsSystemObject flag, so a client cannot
                // clear it.
                if (existingResource != null && existingResource.IsSystemObject && newResource != null)
                    ((CsResource)csObject).IsSystemObject = true;
                working[working.IndexOf(existing)] = csObject;
            }
            else
            {
                working.Add(csObject);
            }
            return true;
        }

        /// <summary>
        /// A device's server and a channel's device are also its parent relation: the relation follows
        /// ParentId (added when missing, moved when the parent changes).
        /// </summary>
        void SyncParentRelation(List<CsObject> working, CsObject csObject)
        {
            int parentId;
            if (csObject is Device)
                parentId = ((Device)csObject).ParentId;
            else if (csObject is DeviceChannel)
                parentId = ((DeviceChannel)csObject).ParentId;
            else
                return;
            var parentType = csObject is Device ? typeof(Server) : typeof(Device);
            // Drops the object's relations to another parent of the parent's type (a server for a
            // device, a device for a channel), then adds one to the current parent when ParentId
            // is above 0.
            working.RemoveAll(x => x is Relation && ((Relation)x).ChildId == csObject.Id
                && ((Relation)x).ParentId != parentId
                && working.Any(p => p.Id == ((Relation)x).ParentId && p.GetType() == parentType));
            if (parentId > 0 && !working.OfType<Relation>().Any(x => x.ParentId == parentId && x.ChildId == csObject.Id))
                working.Add(new Relation(parentId, csObject.Id) { Id = _pendingNextId++ });
        }

        int _pendingNextId;

        /// <summary>Whether the user is in the built-in Administrators group.</summary>
        bool IsAdministrator(int userId)
        {
            var groups = _state.Objects.OfType<Relation>().Where(x => x.ChildId == userId).Select(x => x.ParentId).ToList();
            return _state.Objects.OfType<UserGroup>().Any(x => groups.Contains(x.Id) && x.IsSystemObject && x.Title == "Administrators");
        }

        /// <summary>Null when the objects an object names exist, else why not.</summary>
        string CheckReferences(List<CsObject> working, CsObject csObject)
        {
            var relation = csObject as Relation;
            if (relation != null && !IsValidRelation(working, relation))
                return "The relation joins objects that do not exist or cannot be joined.";
            var device = csObject as Device;
            if (device != null)
            {
                if (device.ParentId != 0 && !working.OfType<Server>().Any(x => x.Id == device.ParentId))
                    return "The device's server does not exist.";
                if (device.ModelId != 0 && !_state.DeviceModels.Any(x => x.Id == device.ModelId))
                    return "The device model is not known to the server.";
            }
            var channel = csObject as DeviceChannel;
            if (channel != null)
            {
                if (channel.ParentId != 0 && !working.OfType<Device>().Any(x => x.Id == channel.ParentId))
                    return "The channel's device does not exist.";
                if (channel.ServerId != 0 && !working.OfType<Server>().Any(x => x.Id == channel.ServerId))
                    return "The channel's server does not exist.";
            }
            return null;
        }

        static UserPolicies GetPoliciesFrom(List<CsObject> working)
        {
            var policies = working.OfType<Policies>().FirstOrDefault();
            return policies != null ? policies.GetUserPolicies() : new UserPolicies();
        }

        static bool IsValidRelation(List<CsObject> working, Relation relation)
        {
            var parent = working.OfType<IResource>().FirstOrDefault(x => x.Id == relation.ParentId);
            var child = working.OfType<IResource>().FirstOrDefault(x => x.Id == relation.ChildId);
            // Both ends must exist as resources, differ and match a RelationTypes pair, e.g.
            // Device over DeviceChannel passes but DeviceChannel over Device does not.
            if (parent == null || child == null || parent.Id == child.Id)
                return false;
            return RelationTypes.Table.Any(x => x.Parent == parent.Type && x.Child == child.Type);
        }

        #endregion
        #region Setup, backup and restore

        /// <summary>
        /// Sets the database up for this server: new identity, port and name; resetData starts the objects from the
        /// seed again, keepUsers keeps the users and user groups with their memberships and passwords.
        /// </summary>
        public void Initialize(Guid serverGuid, int port, string name, bool resetData, bool keepUsers = false)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                if (resetData)
                {
                    // The objects start again; the installation (product, vendor, version, server id) stays.
                    var fresh = Seed(ReadSeedText(_seedFile));
                    fresh.Audit = _state.Audit;
                    fresh.LocalConfig = _state.LocalConfig;
                    if (keepUsers)
                    {
                        // With keepUsers the seeded users, groups and their memberships are
                        // swapped for the current ones, and NextId takes the larger value so kept
                        // ids are not issued again.
                        fresh.Objects.RemoveAll(UsersOf(fresh).Contains);
                        fresh.Objects.AddRange(UsersOf(_state));
                        fresh.Passwords = _state.Passwords;
                        fresh.NextId = Math.Max(fresh.NextId, _state.NextId);
                    }
                    _state = fresh;
                }
                _state.LocalConfig.ServerGuid = serverGuid;
                _state.LocalConfig.Port = port;
                _state.LocalConfig.Name = name;
                _state.LocalConfig.IsConfigured = true;
                _state.LocalConfig.DatabaseVersion = InformationHelper.CurrentDatabaseVersion;
                var server = _state.Objects.OfType<Server>().FirstOrDefault(x => x.Id == _state.LocalConfig.ServerId);
                if (server != null)
                {
                    server.ServerGuid = serverGuid;
                    server.Key = serverGuid.ToString();
                    server.Title = name;
                }
                SetPorts(port, null, null, null);
                Save();
            }
        }

        /// <summary>The users and user groups and the memberships between them.</summary>
        static List<CsObject> UsersOf(StoreState state)
        {
            var users = state.Objects.Where(x => x is User || x is UserGroup || x is UserGroupLdap).ToList();
            var ids = new HashSet<int>(users.Select(x => x.Id));
            return users.Concat(state.Objects.OfType<Relation>().Where(x => ids.Contains(x.ParentId) && ids.Contains(x.ChildId))).ToList();
        }

        public void SetServerName(string name)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                _state.LocalConfig.Name = name;
                var server = _state.Objects.OfType<Server>().FirstOrDefault(x => x.Id == _state.LocalConfig.ServerId);
                if (server != null)
                    server.Title = name;
                Save();
            }
        }

        public void UpdateConnectionPorts(int? cynotecPort, int? httpPort, int? cynotecPortPublic, int? httpPortPublic)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                SetPorts(cynotecPort, httpPort, cynotecPortPublic, httpPortPublic);
                Save();
            }
        }

        void SetPorts(int? cynotecPort, int? httpPort, int? cynotecPortPublic, int? httpPortPublic)
        {
            foreach (var connection in _state.Objects.OfType<Connection>().Where(x => x.ResourceId == _state.LocalConfig.ServerId))
            {
                if (cynotecPort.HasValue) connection.CynotecPort = cynotecPort.Value;
                if (httpPort.HasValue) connection.HttpPort = httpPort.Value;
                if (cynotecPortPublic.HasValue) connection.CynotecPortPublic = cynotecPortPublic.Value;
                if (httpPortPublic.HasValue) connection.HttpPortPublic = httpPortPublic.Value;
            }
        }

        /// <summary>Stores the local server's network (when named) and its connection in it.</summary>
        public void SaveConnection(string networkName, string address, string publicAddress, int cynotecPort, int httpPort, int cynotecPortPublic, int httpPortPublic)
        {
            lock (_sync)
            {
                ReloadIfChanged();
                var serverId = _state.LocalConfig.ServerId;
                var connection = _state.Objects.OfType<Connection>().FirstOrDefault(x => x.ResourceId == serverId);
                if (connection == null)
                {
                    connection = new Connection { Id = _state.NextId++, ResourceId = serverId };
                    _state.Objects.Add(connection);
                }
                if (!string.IsNullOrEmpty(networkName))
                {
                    var network = _state.Objects.OfType<Network>().FirstOrDefault(x => x.Id == connection.NetworkId);
                    if (network == null)
                    {
                        network = new Network { Id = _state.NextId++ };
                        _state.Objects.Add(network);
                        connection.NetworkId = network.Id;
                    }
                    network.Title = networkName;
                    network.PublicIp = publicAddress ?? string.Empty;
                    // The local address comes with its mask ("address/bits"): the network's local mask.
                    if (!string.IsNullOrEmpty(address) && address.Contains("/"))
                        network.LocalMask = address;
                }
                if (!string.IsNullOrEmpty(address) && address.Contains("/"))
                    address = address.Substring(0, address.IndexOf('/'));
                connection.Address = string.IsNullOrEmpty(address) ? "localhost" : address;
                connection.CynotecPort = cynotecPort;
                connection.HttpPort = httpPort;
                connection.CynotecPortPublic = cynotecPortPublic;
                connection.HttpPortPublic = httpPortPublic;
                _state.LocalConfig.Port = cynotecPort;
                Save();
            }
        }

        /// <summary>The configuration group of a backup: objects, password hashes and id counter.</summary>
        public string ExportConfiguration()
        {
            lock (_sync)
            {
                ReloadIfChanged();
                // The journal and local settings are left out, so importing this backup does not
                // change the server's identity or journal.
                var configuration = new StoreState
                {
                    NextId = _state.NextId,
                    Objects = _state.Objects,
                    Passwords = _state.Passwords,
                    DeviceModels = _state.DeviceModels,
                    Settings = _state.Settings,
                    LocalConfig = null,
                    Audit = null
                };
                return JsonConvert.SerializeObject(configuration, CsObjectSerializer.Settings);
            }
        }

        public string ExportAudit()
        {
            lock (_sync)
            {
                ReloadIfChanged();
                return JsonConvert.SerializeObject(_state.Audit, CsObjectSerializer.Settings);
            }
        }

        /// <summary>Replaces the configuration and/or the audit journal (null leaves a group as it is).</summary>
        public void Import(string configuration, string audit)
        {
            StoreState imported = null;
            List<AuditRecordData> importedAudit = null;
            // Both texts are parsed before the lock is taken, so a malformed one throws
            // InvalidFile with nothing changed.
            try
            {
                if (configuration != null)
                    imported = JsonConvert.DeserializeObject<StoreState>(configuration, CsObjectSerializer.Settings);
                if (audit != null)
                    importedAudit = JsonConvert.DeserializeObject<List<AuditRecordData>>(audit, CsObjectSerializer.Settings);
            }
            catch (JsonException)
            {
                throw new CSException(ServerErrors.InvalidFile);
            }
            lock (_sync)
            {
                ReloadIfChanged();
                if (imported != null)
                {
                    _state.Objects = imported.Objects ?? new List<CsObject>();
                    _state.Passwords = imported.Passwords ?? new Dictionary<int, PasswordRecord>();
                    _state.NextId = imported.NextId;
                    if (imported.DeviceModels != null)
                        _state.DeviceModels = imported.DeviceModels;
                    if (imported.Settings != null)
                        _state.Settings = imported.Settings;
                }
                if (importedAudit != null)
                    _state.Audit = importedAudit;
                Save();
            }
        }

        #endregion
    }
}
