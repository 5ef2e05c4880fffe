/*
 * Wraps one device reported by a network device search as an editable, validatable row of the
 * auto-discovery wizard's grid, backed by a new Device entity. The constructor collects candidate
 * models, picks the first autodetected one through ModelId, and then compares Host and HardwareId
 * against the view model's existing devices to flag duplicates and suspicious matches. Assigning
 * ModelId rebuilds the device's config flags, its default title, its credentials and port, and its
 * channel rows. Two static validators feed the grid's error display: one for blocking errors and
 * one for warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    public class DeviceGridItem : ValidatableGridItem
    {
        /// <summary>
        /// Blocking rules, built once in the static constructor and shared by every row;
        /// GetPropertyError and GetError report its failures as Critical.
        /// </summary>
        private static readonly Validator<DeviceGridItem> FoundDevicesGridItemValidator;
        /// <summary>
        /// Warning-only rules; their failures are reported as Warning, and only when the blocking
        /// validator passes.
        /// </summary>
        private static readonly Validator<DeviceGridItem> FoundDevicesGridItemWarningValidator;
        private readonly IResource _server;
        /// <summary>
        /// Host of the active connection, or a fallback resource text, used in titles of models
        /// without the Network capability.
        /// </summary>
        private readonly string _serverHost;
        /// <summary>
        /// Model resolved from ModelId; null while ModelId is 0, in which case ComposeDeviceTitle
        /// returns an empty string.
        /// </summary>
        private DeviceModel _deviceModel;
        private bool _isSelected;
        /// <summary>
        /// True once the user has typed a title that differs from the auto title, so later model
        /// changes keep that title.
        /// </summary>
        private bool _isTitleUpdated;

        static DeviceGridItem()
        {
            FoundDevicesGridItemValidator = new Validator<DeviceGridItem>();

            FoundDevicesGridItemValidator.AddRule(x => x.DeviceTitle, 
                x => !string.IsNullOrWhiteSpace(x.DeviceTitle),
                x => Resources.DeviceGridItem_TitleField_Error);

            // The count runs over both the persisted and the local sets, so a title is unique when
            // it matches exactly one device: this row's own.
            FoundDevicesGridItemValidator.AddRule(x => x.DeviceTitle,
                x => x.ParentViewModel.ResourceUniqueStringsManager
                    .ValueCount<Device>(new[] {x.ParentViewModel.PersistedSet, x.ParentViewModel.LocalSet}, "Title",
                        x.DeviceTitle) == 1,
                x => Resources.DeviceGridItem_TitleField_Duplicated_Error);

            FoundDevicesGridItemValidator.AddRule(x => x.Host,
                x => !x.IsNetworkDevice || !string.IsNullOrWhiteSpace(x.Host),
                x => Resources.DeviceGridItem_HostField_Empty_Error);

            FoundDevicesGridItemValidator.AddRule(x => x.Host,
                x => !x.IsNetworkDevice || (ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidIpAddress(x.Host)),
                x => Resources.DeviceGridItem_HostField_Invalid_Error);

            // Bound to ImageType so the grid can show it; a selected row must keep at least one
            // selected channel.
            FoundDevicesGridItemValidator.AddRule(x => x.ImageType,
                x => !x.IsSelected || x.Channels.Any(c => c.IsSelected),
                x => Resources.DeviceGridItem_CannelsCountField_Error);

            FoundDevicesGridItemValidator.AddRule(x => x.ModelId,
                x => x.ModelId != 0,
                x => Resources.DeviceGridItem_ModelField_Error);

            // Warnings
            FoundDevicesGridItemWarningValidator = new Validator<DeviceGridItem>();

            // IsSuspicious is only set in the constructor, so this warning is fixed for the life
            // of the row.
            FoundDevicesGridItemWarningValidator.AddRule(x => x.ImageType,
                x => !x.IsSuspicious,
                x => string.Format(Resources.DeviceGridItem_DeviceMatching_Error_Format, x.SuspeciousMatch.Count));
        }

        /// <summary>
        /// Order matters here: Channels, NetworkDevicesSearchDevice, ParentViewModel, Host and
        /// _serverHost must all be set before ModelId is assigned, because the ModelId setter reads
        /// every one of them.
        /// </summary>
        public DeviceGridItem(NetworkDevicesSearchDevice networkDevicesSearchDevice, DeviceAutoDiscoveryViewModel parentViewModel)
            : base(FoundDevicesGridItemValidator)
        {
            Device = new Device
            {
                Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                HardwareId = networkDevicesSearchDevice.HardwareId
            };

            _server = parentViewModel.Server;

            Channels = new UiBindingList<ChannelsGridItem>();
            ImageType = ResourceType.NetworkDevice.GetImageType();
            NetworkDevicesSearchDevice = networkDevicesSearchDevice;
            ParentViewModel = parentViewModel;

            Models = new List<CategorizedDeviceModel>();

            Host = networkDevicesSearchDevice.Address;

            // Computed once; later changes to the active connection don't reach titles built here.
            _serverHost = ParentViewModel.ActiveConnection != null ? ParentViewModel.ActiveConnection.Host : Resources.DeviceGridItem_ActiveConnection_UnknownHost;

            // find all matching device models
            var models = NetworkDevicesSearchDevice
                .Models
                .Select(networkDevicesSearchDeviceModel =>
                    Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>().Values .FirstOrDefault(x => x.DriverData == networkDevicesSearchDeviceModel.Model))
                .Where(model => model != null)
                .ToList();

            // Autodetected entries come first, so a later lookup that takes the first autodetected
            // model finds one of these.
            foreach (var model in models)
                Models.Add(new CategorizedDeviceModel(model, CategorizedDeviceModel.Categories.Autodetected));

            // find all models of the matching vendors
            var vendorModels = new List<DeviceModel>();
            foreach (var vendor in NetworkDevicesSearchDevice.Vendors)
            {
                // Attached, analog and virtual models are left out of the vendor list, but not out
                // of the autodetected list.
                vendorModels.AddRange(Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>().Values
                    .Where(x => x.Vendor == vendor && !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Attached | DeviceModelCapabilities.Analog | DeviceModelCapabilities.Virtual)));
            }

            foreach (var vendorModel in vendorModels)
                Models.Add(new CategorizedDeviceModel(vendorModel, CategorizedDeviceModel.Categories.Vendors));

            // find all other models
            foreach (var deviceModel in Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>().Values
                .Where(x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Attached | DeviceModelCapabilities.Analog | DeviceModelCapabilities.Virtual)))
                Models.Add(new CategorizedDeviceModel(deviceModel, CategorizedDeviceModel.Categories.None));

            var deviceModel1 = models.FirstOrDefault();
            // Setting a non-zero id runs the ModelId setter, which fills ConfigFlags;
            // IsNetworkDevice and IsAttachedDevice below depend on that, and both are false when
            // no model was detected.
            ModelId = deviceModel1 != null ? deviceModel1.Id : 0;

            var exactMatch = new List<Device>();

            // For example, an existing device on the same host with a different HardwareId whose
            // parent is another server lands in hostHardwareMatches but not in exactMatch, so it
            // becomes a suspicious match.
            if (IsNetworkDevice)
            {
                // find all other devices with matching Host or HardwareId
                var hostHardwareMatches = parentViewModel.Devices.Where(x => x.Host == Host || x.HardwareId == HardwareId).ToList();

                // find all devices with matching Host and with matching HardwareId or Server
                exactMatch = hostHardwareMatches.Where(x => x.Host == Host && (x.HardwareId == HardwareId || x.ParentId == _server.Id)).ToList();

                SuspeciousMatch = hostHardwareMatches.Except(exactMatch).ToList();
            }

            // A model can carry both flags; this block then runs second and replaces the network
            // results.
            if (IsAttachedDevice)
            {
                // find all other devices with matching HardwareId
                var hostHardwareMatches = parentViewModel.Devices.Where(x => x.HardwareId == HardwareId).ToList();

                // find all devices with matching HardwareId and Server
                exactMatch = hostHardwareMatches.Where(x => x.HardwareId == HardwareId && x.ParentId == _server.Id).ToList();

                SuspeciousMatch = hostHardwareMatches.Except(exactMatch).ToList();
            }
            
            // When neither block ran, SuspeciousMatch stays null; both checks treat null as no
            // match.
            IsDuplicate = exactMatch != null && exactMatch.Any();
            IsSuspicious = SuspeciousMatch != null && SuspeciousMatch.Any();
            
            // Rows start unchecked when no model was detected or when any existing device matches.
            IsSelected = ModelId != 0 && !IsDuplicate && !IsSuspicious;
        }

        private List<Device> SuspeciousMatch { get; set; }
        public bool IsDuplicate { get; private set; }
        public bool IsSuspicious { get; private set; }
        public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }

        /// <summary>
        /// Returns an empty string while no model is chosen.
        /// </summary>
        public string ModelDisplayTitle { get { return _deviceModel != null ? _deviceModel.GetDisplayTitle() : ""; } }

        public int ModelId
        {
            get { return Device.ModelId; }
            set
            {
                // Everything below runs only when the id actually changes.
                if (SetProperty(() => Device.ModelId,
                    x => Device.ModelId = x, value))
                {
                    if (Device.ModelId != 0)
                    {
                        // Looks the model up by id in the session's cached models; the id must
                        // exist there.
                        _deviceModel = Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>()[Device.ModelId];
                        // Null when the chosen model is not among those the search reported;
                        // credentials, port and search channels are then left unchanged.
                        FoundModel = NetworkDevicesSearchDevice.Models.FirstOrDefault(x => x.Model == _deviceModel.DriverData);

                        // These flags drive IsNetworkDevice and IsAttachedDevice, so changing the
                        // model can change which validation rules apply.
                        Device.ConfigFlags = _deviceModel.Capabilities;

                        // Writes Device.Title directly, bypassing the DeviceTitle setter, so
                        // _isTitleUpdated stays false; the channel titles below then use the new
                        // title.
                        if (!_isTitleUpdated)
                            Device.Title = ComposeDeviceTitle(_deviceModel);

                        var channels = new List<DeviceChannel>();

                        if (FoundModel != null)
                        {
                            var foundCredential = FoundModel.Credentials.FirstOrDefault();
                            Username = foundCredential != null ? foundCredential.User : "";
                            Password = foundCredential != null ? foundCredential.Password : "";
                            // With no reported credentials or ports, this yields an empty user
                            // name and password and a port of 0.
                            Port = FoundModel.Ports.FirstOrDefault();

                            if (FoundModel.Channels.Count > 0)
                            {
                                foreach (var networkDevicesSearchDeviceChannel in FoundModel.Channels.OrderBy(x => x.Index))
                                {
                                    // Channel numbers in titles are 1-based: a search channel with
                                    // Index 0 is titled as channel 1, and the last argument tells
                                    // whether there is more than one channel.
                                    var deviceChannel = new DeviceChannel
                                    {
                                        Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                                        Title = _deviceModel.Title.ComposeDeviceChannelTitle(Device.Title, networkDevicesSearchDeviceChannel.Index + 1, FoundModel.Channels.Count > 1),
                                        Index = networkDevicesSearchDeviceChannel.Index,
                                        IndexData = networkDevicesSearchDeviceChannel.IndexData,
                                        ParentId = Device.Id,
                                        SourceGuid = Guid.NewGuid(),
                                        RecordingGroupId = SystemId.RecordingConfigContinuousRecording
                                    };

                                    channels.Add(deviceChannel);
                                }
                            }
                        }

                        // Falls back to the model's ChannelCount when there is no found model or
                        // the search gave no channels. For example, a model with ChannelCount 4
                        // gets channels with Index 0 to 3.
                        if (channels.Count == 0)
                        {
                            for (var i = 0; i < _deviceModel.ChannelCount; i++)
                            {
                                var deviceChannel = new DeviceChannel
                                {
                                    Id = Globals.CurrentSession.ObjectFactory.GetNextId(),
                                    Title = _deviceModel.Title.ComposeDeviceChannelTitle(Device.Title, i + 1, _deviceModel.ChannelCount > 1),
                                    Index = i,
                                    IndexData = string.Empty,
                                    ParentId = Device.Id,
                                    SourceGuid = Guid.NewGuid(),
                                    RecordingGroupId = SystemId.RecordingConfigContinuousRecording
                                };

                                channels.Add(deviceChannel);
                            }
                        }

                        // The rows are replaced wholesale, so any channel selection the user made
                        // is lost when the model changes.
                        Channels.Clear();
                        foreach (var channel in channels)
                            Channels.Add(new ChannelsGridItem(this, channel));
                    }
                    else
                    {
                        Device.ConfigFlags = 0;

                        _deviceModel = null;

                        // ComposeDeviceTitle(null) returns an empty string, and the DeviceTitle
                        // setter maps that back to the empty auto title, which leaves
                        // _isTitleUpdated false.
                        if (!_isTitleUpdated)
                            DeviceTitle = ComposeDeviceTitle(_deviceModel);

                        Channels.Clear();
                    }
                }
            }
        }

        public NetworkDevicesSearchDevice NetworkDevicesSearchDevice { get; private set; }
        public ImageType ImageType { get; private set; }

        public string Host
        {
            get { return Device.Host; }
            [UsedImplicitly]
            set { SetProperty(() => Device.Host, x => Device.Host = x, value); }
        }

        public int Port
        {
            get { return Device.Port; }
            [UsedImplicitly]
            set { SetProperty(() => Device.Port, x => Device.Port = x, value); }
        }

        public string Username
        {
            get { return Device.Username; }
            [UsedImplicitly]
            set { SetProperty(() => Device.Username, x => Device.Username = x, value); }
        }

        public string Password
        {
            get { return Device.Password; }
            [UsedImplicitly]
            set { SetProperty(() => Device.Password, x => Device.Password = x, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            [UsedImplicitly]
            set { PropertyChangedNotifier.SetField(ref _isSelected, value); }
        }

        public string ServerName { get { return Server != null ? Server.Title : Resources.Server_Title_Default; } }

        /// <summary>
        /// Sets Device.ParentId and reloads Server only on a real change; an id of 0 clears Server,
        /// and ServerName then shows the default server title.
        /// </summary>
        public int ServerId {
            get { return Device.ParentId; }
            set
            {
                if (Device.ParentId != value)
                {
                    Device.ParentId = value;
                    Server = value != 0 ? Globals.CurrentSession.DataReader.GetCachedEntity<Server>(value) : null;
                    OnPropertyChanged(()=> Server);
                    OnPropertyChanged(()=>ServerName);
                }
            }
        }

        public Server Server { get; private set; }
        public NetworkDevicesSearchDeviceModel FoundModel { get; private set; }
        public int ChannelCount { get { return Channels.Count; } }
        /// <summary>
        /// Counted on each read, not cached.
        /// </summary>
        public int SelectedChannelsCount { get { return Channels.Count(x => x.IsSelected); } }
        public string HardwareId { get { return Device.HardwareId; } }

        public string DeviceTitle
        {
            get { return Device.Title; }
            [UsedImplicitly]
            set
            {
                // An empty entry reverts the title to the auto title for the current model. Any
                // other value that differs from that auto title marks the title as user-owned.
                var auto = ComposeDeviceTitle(_deviceModel);
                value = value == string.Empty ? auto : value;
                if (SetProperty(() => Device.Title, x => Device.Title = x, value))
                {
                    _isTitleUpdated = value != auto;
                    // Channel names follow the device title using the same 1-based numbering as
                    // the ModelId setter; with no model there are no channels to rename.
                    if (_deviceModel != null)
                    {
                        foreach (var channelsGridItem in Channels)
                        {
                            channelsGridItem.ChannelName = _deviceModel.Title
                                .ComposeDeviceChannelTitle(Device.Title, channelsGridItem.DeviceChannel.Index + 1, Channels.Count > 1);
                        }
                    }

                    OnPropertyChanged(()=>DeviceTitle);
                }
            }
        }

        public List<CategorizedDeviceModel> Models { get; private set; }

        public UiBindingList<ChannelsGridItem> Channels { get; private set; }

        public Device Device { get; private set; }

        /// <summary>
        /// Both flags come from the chosen model's capabilities; before a model is set they are 0,
        /// and both properties return false.
        /// </summary>
        public bool IsNetworkDevice
        {
            get { return Device.ConfigFlags.HasFlag(DeviceModelCapabilities.Network); }
        }

        public bool IsAttachedDevice
        {
            get { return Device.ConfigFlags.HasFlag(DeviceModelCapabilities.Attached); }
        }

        /// <summary>
        /// A blocking error hides warnings, and only its first message is shown. Warnings are
        /// joined one per line.
        /// </summary>
        public override void GetPropertyError(string propertyName, ErrorInfo info)
        {
            var result = FoundDevicesGridItemValidator.Validate(this, propertyName);
            
            if (!result.IsValid)
            {
                info.ErrorText = result.ValidationErrors[0].Message;
                info.ErrorType = ErrorType.Critical;
                return;
            }

            result = FoundDevicesGridItemWarningValidator.Validate(this, propertyName);
            if (!result.IsValid)
            {
                info.ErrorText = string.Join(Environment.NewLine, result.ValidationErrors.Select(x => x.Message));
                info.ErrorType = ErrorType.Warning;
            }
        }

        /// <summary>
        /// The text always joins the error and warning texts on a new line, even when one of them
        /// is empty. The type is the most severe result: Critical, then Warning, then None.
        /// </summary>
        public override void GetError(ErrorInfo info)
        {
            var errorResult = FoundDevicesGridItemValidator.Validate(this);
            var errorsText = string.Join(Environment.NewLine, errorResult.ValidationErrors.Select(x => x.Message));

            var warningResult = FoundDevicesGridItemWarningValidator.Validate(this);
            var warningsText = string.Join(Environment.NewLine, warningResult.ValidationErrors.Select(x => x.Message));

            info.ErrorText = string.Join(Environment.NewLine, new[] { errorsText, warningsText });

            if (!errorResult.IsValid)
            {
                info.ErrorType = ErrorType.Critical;
                return;
            }

            if (!warningResult.IsValid)
            {
                info.ErrorType = ErrorType.Warning;
                return;
            }

            info.ErrorType = ErrorType.None;
        }

        /// <summary>
        /// Network models use the model's display title with the row's Host. Other models use the
        /// device description from the search and _serverHost, formatted with the same resource
        /// format.
        /// </summary>
        private string ComposeDeviceTitle(DeviceModel deviceModel)
        {
            if (deviceModel != null)
            {
                var title = deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.Network)
                    ? string.Format(Resources.DeviceGridItem_ComposeDeviceTitle_Network_Format, deviceModel.GetDisplayTitle(), Host)
                    : string.Format(Resources.DeviceGridItem_ComposeDeviceTitle_Network_Format, NetworkDevicesSearchDevice.Description, _serverHost);

                // Makes the title unique against both the local and the persisted devices, using
                // the manager's title uniqueness strategy.
                var uniqueTitle = ParentViewModel.ResourceUniqueStringsManager.GetUniqueValue<Device, string>(
                    new[] {ParentViewModel.LocalSet, ParentViewModel.PersistedSet}, "Title", title, ParentViewModel.ResourceUniqueStringsManager.ResourceTitleUniquenssStrategy);

                return uniqueTitle;
            }

            return string.Empty;
        }
    }
}
