/*
 * Edits one device channel's general settings: its title, the recording configuration and storage
 * id for the main, sub and edge streams, its owning organization, and its video-lost timeout. Load
 * copies a DeviceChannel into private fields, then calls ResetChanges and UpdateState. Outside
 * organization mode it resolves recording configs and the organization from the session's cached
 * data; inside it, it wraps the raw ids in placeholder DefaultResource objects. The select
 * commands open Utils pickers and write the choice back; for recording configs the parent
 * ChannelViewModel is asked first and may cancel. Save writes every field back onto the channel,
 * but only when IsChanged is true.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DataAnnotationsValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Detail page for a DeviceChannel, hosted under a ChannelViewModel parent that several members
    /// cast ParentViewModel to.
    /// </summary>
    public class ChannelDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Private Members

        /// <summary>
        /// Carries the server that scopes storage selection. Load sets it to the channel's server
        /// outside organization mode and to null inside it, and every SelectServerStorageId call
        /// receives it.
        /// </summary>
        private readonly ResourceContext _resourceContext;
        /// <summary>
        /// Recording-config fields always hold an IResource after Load; an Id of 0 marks the "none"
        /// placeholder, and Save writes that Id back.
        /// </summary>
        private IResource _edgeStreamRecordingConfig;
        /// <summary>
        /// Storage ids are plain ints with no resolved object behind them; the storage image
        /// getters show an icon only when the id is 0 or greater.
        /// </summary>
        private int _edgeStreamStorageId;
        private IResource _mainstreamRecordingConfig;
        private int _mainstreamStorageId;
        /// <summary>
        /// Display-only partner of _organizationId: Save writes the id, while the name and image
        /// getters read this resource, so both are assigned together in Load and
        /// ExecuteChangeOrganizationCommand.
        /// </summary>
        private IResource _organization;
        private int _organizationId;
        private ICSObject _resource;
        private IResource _substreamRecordingConfig;
        private int _substreamStorageId;
        private string _title;
        /// <summary>
        /// Validated in the constructor to lie between 5 and 300; Save copies it to
        /// DeviceChannel.VideoLostTime.
        /// </summary>
        private int _videoLostTimeSeconds;

        #endregion Private Members

        public ChannelDetailViewModel()
        {
            // Created once per instance; Load only replaces its Server.
            _resourceContext = new ResourceContext();

            /// <remarks>
            ///     General properties
            /// </remarks>
            AddValidationRule(() => Title, () => this,
                              x => !String.IsNullOrWhiteSpace(x.Title),
                              x => Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_TitleField_Error);

            // Values outside 5..300 report the range message. The Title rule above rejects null,
            // empty or whitespace-only titles.
            AddValidationRule(() => VideoLostTimeSeconds, () => this,
                              x => x.VideoLostTimeSeconds.IsInRange(5, 300),
                              x => Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_VideoLostTimeRange);

            /// <remarks>
            ///     Commands
            /// </remarks>
            RegisterCommand(SelectRecordingConfigCommand = new HardCommand(ExecuteSelectRecordingConfigCommand, CanExecuteSelectRecordingConfigCommand));
            // Every one of the seven CanExecute methods returns false in organization mode, where
            // recording configs and organizations are only placeholders and no server is set.
            RegisterCommand(SelectSubstreamRecordingConfigCommand = new HardCommand(ExecuteSelectSubstreamRecordingConfigCommand, CanExecuteSelectSubstreamRecordingConfigCommand));
            RegisterCommand(SelectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand));
            RegisterCommand(SelectSubstreamStorageCommand = new HardCommand(ExecuteSelectSubstreamStorageCommand, CanExecuteSelectSubstreamStorageCommand));
            RegisterCommand(SelectEdgeStreamStorageCommand = new HardCommand(ExecuteSelectEdgeStreamStorageCommand, CanExecuteSelectEdgeStreamStorageCommand));
            RegisterCommand(SelectEdgeStreamRecordingConfigCommand = new HardCommand(ExecuteSelectEdgeStreamRecordingConfigCommand, CanExecuteSelectEdgeStreamRecordingConfigCommand));
            RegisterCommand(ChangeOrganizationCommand = new HardCommand(ExecuteChangeOrganizationCommand, CanExecuteChangeOrganizationCommand));

            /// <remarks>
            ///     Bindings
            /// </remarks>
            RegisterProperty(x => OrganizationName);
            // The names and images registered here are getters with no setters; their values are
            // computed from the backing fields each time they are read.
            RegisterProperty(x => OrganizationImage);

            RegisterProperty(x => MainstreamRecordingConfgImage);
            RegisterProperty(x => MainstreamRecordingConfigName);

            RegisterProperty(x => MainstreamStorageName);
            RegisterProperty(x => MainstreamStorageImage);

            RegisterProperty(x => SubstreamRecordingConfigImage);
            RegisterProperty(x => SubstreamRecordingConfigName);

            RegisterProperty(x => SubstreamStorageName);
            RegisterProperty(x => SubstreamStorageImage);

            RegisterProperty(x => EdgeStreamRecordingConfigImage);
            RegisterProperty(x => EdgeStreamRecordingConfigName);

            RegisterProperty(x => EdgeStreamStorageName);
            RegisterProperty(x => EdgeStreamStorageImage);
            // Unlike the others, this value depends on the parent view model and the cached device
            // model rather than on fields of this class.
            RegisterProperty(x => IsEdgeRecordingSupported);

            /// <remarks>
            ///     Change tracking
            /// </remarks>
            TrackChanges(() => _title);
            // Only raw backing fields are tracked. Organization changes count through
            // _organizationId, and the storage ids are included because the storage commands
            // assign them directly without a setter.
            TrackChanges(() => _mainstreamRecordingConfig);
            TrackChanges(() => _substreamRecordingConfig);
            TrackChanges(() => _edgeStreamRecordingConfig);
            TrackChanges(() => _organizationId);
            TrackChanges(() => _mainstreamStorageId);
            TrackChanges(() => _substreamStorageId);
            TrackChanges(() => _edgeStreamStorageId);
            TrackChanges(() => _videoLostTimeSeconds);
        }

        #region Properties

        /// <summary>
        /// Set only in Load: false in organization mode, and otherwise false only when the device's
        /// ConfigFlags contain DriverDiscovered.
        /// </summary>
        public bool IsTitleEditable { get; private set; }

        /// <summary>
        ///     Gets the select recording config command.
        /// </summary>
        public ICommand SelectRecordingConfigCommand { get; private set; }

        /// <summary>
        ///     Gets the select substream recording config command.
        /// </summary>
        public ICommand SelectSubstreamRecordingConfigCommand { get; private set; }

        /// <summary>
        ///     Gets the select storage command.
        /// </summary>
        public ICommand SelectStorageCommand { get; private set; }

        /// <summary>
        ///     Gets the select substream storage command.
        /// </summary>
        public ICommand SelectSubstreamStorageCommand { get; private set; }

        /// <summary>
        ///     Gets the select edge stream storage command.
        /// </summary>
        public ICommand SelectEdgeStreamStorageCommand { get; private set; }

        /// <summary>
        ///     Gets the select edge stream recording config command.
        /// </summary>
        public ICommand SelectEdgeStreamRecordingConfigCommand { get; private set; }

        /// <summary>
        ///     Gets or sets the call change organization command.
        /// </summary>
        public ICommand ChangeOrganizationCommand { get; private set; }

        /// <summary>
        /// False when the parent is not a ChannelViewModel, when the device's model is not in the
        /// cache, or when that model lacks the EdgeRecording capability.
        /// </summary>
        public bool IsEdgeRecordingSupported
        {
            get
            {
                if (ParentViewModel is ChannelViewModel == false)
                    return false;
                var channelViewModel = (ChannelViewModel)ParentViewModel;

                // GetValueOrDefault returns null for an unknown ModelId, which the next line
                // guards against.
                var deviceModel = Globals.CurrentSession.DataReader.GetCachedDataDirect<DeviceModel>().GetValueOrDefault(channelViewModel.Device.ModelId);
                return deviceModel != null && deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.EdgeRecording);
            }
        }

        public int VideoLostTimeSeconds
        {
            get { return _videoLostTimeSeconds; }
            set { SetProperty2(ref _videoLostTimeSeconds, value, "VideoLostTimeSeconds"); }
        }

        public IResource MainstreamRecordingConfig
        {
            get { return _mainstreamRecordingConfig; }
            set { SetProperty2(ref _mainstreamRecordingConfig, value, "MainstreamRecordingConfig"); }
        }

        public IResource SubstreamRecordingConfig
        {
            get { return _substreamRecordingConfig; }
            set { SetProperty2(ref _substreamRecordingConfig, value, "SubstreamRecordingConfig"); }
        }

        public IResource EdgeStreamRecordingConfig
        {
            get { return _edgeStreamRecordingConfig; }
            set { SetProperty2(ref _edgeStreamRecordingConfig, value, "EdgeStreamRecordingConfig"); }
        }

        /// <summary>
        /// Returns null only when no config is set. A placeholder with Id 0 still yields its
        /// empty-title text, while the image getter below yields no icon for it.
        /// </summary>
        public string MainstreamRecordingConfigName
        {
            get
            {
                if (MainstreamRecordingConfig == null)
                    return null;

                return MainstreamRecordingConfig.GetDisplayTitle();
            }
        }

        public Image MainstreamRecordingConfgImage
        {
            get
            {
                // Id 0 marks the "none" placeholder built in Load, so that case shows text without
                // an icon.
                if (MainstreamRecordingConfig == null || MainstreamRecordingConfig.Id == 0)
                    return null;

                return ImageHelper.GetImage16(MainstreamRecordingConfig);
            }
        }

        public string SubstreamRecordingConfigName
        {
            get
            {
                if (SubstreamRecordingConfig == null)
                    return null;

                return SubstreamRecordingConfig.GetDisplayTitle();
            }
        }

        public Image SubstreamRecordingConfigImage
        {
            get
            {
                if (SubstreamRecordingConfig == null || SubstreamRecordingConfig.Id == 0)
                    return null;

                return ImageHelper.GetImage16(SubstreamRecordingConfig);
            }
        }

        public string EdgeStreamRecordingConfigName
        {
            get
            {
                if (EdgeStreamRecordingConfig == null)
                    return null;

                return EdgeStreamRecordingConfig.GetDisplayTitle();
            }
        }

        public Image EdgeStreamRecordingConfigImage
        {
            get
            {
                if (EdgeStreamRecordingConfig == null || EdgeStreamRecordingConfig.Id == 0)
                    return null;

                return ImageHelper.GetImage16(EdgeStreamRecordingConfig);
            }
        }

        public string MainstreamStorageName
        {
            // Formatted from the id on every read using the session's storage display formatter,
            // so it follows any id the storage command writes.
            get { return _mainstreamStorageId.FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter); }
        }

        public Image MainstreamStorageImage
        {
            get
            {
                // Every storage shows the same generic ServerStorage type icon. For example, id 3
                // gets the icon and id -1 gets none.
                if (_mainstreamStorageId >= 0)
                    return ImageHelper.GetImage16(ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ServerStorage).ImageType);

                return null;
            }
        }

        public string SubstreamStorageName
        {
            get { return _substreamStorageId.FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter); }
        }

        public Image SubstreamStorageImage
        {
            get
            {
                if (_substreamStorageId >= 0)
                    return ImageHelper.GetImage16(ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ServerStorage).ImageType);

                return null;
            }
        }

        public string EdgeStreamStorageName
        {
            get { return _edgeStreamStorageId.FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter); }
        }

        public Image EdgeStreamStorageImage
        {
            get
            {
                if (_edgeStreamStorageId >= 0)
                    return ImageHelper.GetImage16(ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ServerStorage).ImageType);

                return null;
            }
        }

        public int OrganizationId
        {
            get { return _organizationId; }
            set { SetProperty2(ref _organizationId, value, "OrganizationId"); }
        }

        public bool IsNew { get; private set; }

        /// <summary>
        /// Direct cast with no type check, unlike IsEdgeRecordingSupported; Load and the
        /// recording-config commands rely on the parent being a ChannelViewModel.
        /// </summary>
        public ChannelViewModel ChannelViewModel
        {
            get { return (ChannelViewModel)ParentViewModel; }
        }

        public string OrganizationName
        {
            get
            {
                // Load leaves _organization null when OrganizationId is 0, so this fallback text
                // shows in that case.
                if (_organization == null)
                    return Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_OrganizationTitle_Empty;

                return _organization.Title;
            }
        }

        public Image OrganizationImage
        {
            get
            {
                // Covers both a missing organization and the Id-0 placeholder that
                // ExecuteChangeOrganizationCommand creates.
                if (_organization == null || _organization.Id == 0)
                    return null;

                return ImageHelper.GetImage16(_organization);
            }
        }

        #endregion Properties

        #region IPageViewModel Members

        /// <summary>
        /// Assigns backing fields directly, not through the property setters. ResetChanges then
        /// runs after every field is set, so the loaded values count as unchanged.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            // The ICSObject passed in must be a DeviceChannel, and Save makes the same cast.
            var channel = (DeviceChannel)_resource;
            _title = channel.Title;

            // Outside organization mode, ids are resolved against cached entities. Inside it, ids
            // are kept without lookup so they survive a Save unchanged.
            if (!Globals.CurrentSession.IsOrganizationMode)
            {
                // A Server carrying only the channel's ServerId is enough to scope the storage
                // pickers to that server.
                _resourceContext.Server = new global::CentralServer.Server { Id = channel.ServerId };

                // Group id 0 becomes an Undefined placeholder with Id 0, so Save writes 0 back.
                // Any other id is taken from the entity cache.
                _mainstreamRecordingConfig = (channel.RecordingGroupId == 0)
                                                 ? new DefaultResource(CSObjectTypes.Undefined, ResourceType.Undefined, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_ChannelTitle_Empty, 0)
                                                 : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(channel.RecordingGroupId);

                _substreamRecordingConfig = (channel.SubstreamRecordingGroupId == 0)
                                                ? new DefaultResource(CSObjectTypes.Undefined, ResourceType.Undefined, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_ChannelTitle_Empty, 0)
                                                : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(channel.SubstreamRecordingGroupId);

                _edgeStreamRecordingConfig = (channel.EdgeStreamRecordingGroupId == 0)
                                                 ? new DefaultResource(CSObjectTypes.Undefined, ResourceType.Undefined, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_ChannelTitle_Empty, 0)
                                                 : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(channel.EdgeStreamRecordingGroupId);

                // Titles of driver-discovered devices are locked; IsTitleEditable stays true for
                // every other device.
                IsTitleEditable = !ChannelViewModel.Device.ConfigFlags.HasFlag(DeviceModelCapabilities.DriverDiscovered);
            }
            else
            {
                // No server context here; the storage commands are disabled in this mode anyway.
                _resourceContext.Server = null;

                // Example: RecordingGroupId 12 becomes a RecordingGroup placeholder with Id 12 and
                // the "unknown" title, so Save writes 12 back untouched. Id 0 becomes the empty
                // placeholder.
                _mainstreamRecordingConfig = (channel.RecordingGroupId != 0)
                                                 ? new DefaultResource(CSObjectTypes.RecordingGroup, ResourceType.RecordingGroup, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_RecordingConfigTitle_Unknown, channel.RecordingGroupId)
                                                 : new DefaultResource(CSObjectTypes.Undefined, ResourceType.Undefined, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_RecordingConfigTitle_Empty, 0);

                _substreamRecordingConfig = (channel.SubstreamRecordingGroupId != 0)
                                                ? new DefaultResource(CSObjectTypes.RecordingGroup, ResourceType.RecordingGroup, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_RecordingConfigTitle_Unknown, channel.SubstreamRecordingGroupId)
                                                : new DefaultResource(CSObjectTypes.Undefined, ResourceType.Undefined, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_RecordingConfigTitle_Empty, 0);
                _edgeStreamRecordingConfig = (channel.EdgeStreamRecordingGroupId != 0)
                                                 ? new DefaultResource(CSObjectTypes.RecordingGroup, ResourceType.RecordingGroup, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_RecordingConfigTitle_Unknown, channel.EdgeStreamRecordingGroupId)
                                                 : new DefaultResource(CSObjectTypes.Undefined, ResourceType.Undefined, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_RecordingConfigTitle_Empty, 0);

                IsTitleEditable = false;
            }

            // Storage ids are copied as-is; there is nothing to resolve, because the storage names
            // and images derive straight from the ids.
            _mainstreamStorageId = channel.MainStorageId;
            _substreamStorageId = channel.SubStreamStorageId;
            _edgeStreamStorageId = channel.EdgeStreamStorageId;
            _videoLostTimeSeconds = channel.VideoLostTime;

            // A negative id marks a channel not yet stored, for example -1; ids 0 and above count
            // as existing.
            IsNew = channel.Id < 0;

            _organizationId = channel.OrganizationId;
            // Resolved from cache unless the id is 0, in which case OrganizationName falls back to
            // its empty-title text.
            _organization = _organizationId != 0 ? Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(_organizationId) : null;

            // Must follow every field assignment above; UpdateState runs last, on the freshly
            // loaded state.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Nothing is written when no tracked field changed. Otherwise every field is copied, not
        /// just the edited ones.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            if (!IsChanged)
                return;

            var channel = (DeviceChannel)resource;
            channel.Title = _title;

            // Placeholders carry Id 0 or the original id, so "none" and organization-mode values
            // round-trip unchanged.
            channel.RecordingGroupId = _mainstreamRecordingConfig.Id;
            channel.SubstreamRecordingGroupId = _substreamRecordingConfig.Id;
            channel.EdgeStreamRecordingGroupId = _edgeStreamRecordingConfig.Id;

            channel.OrganizationId = _organizationId;
            channel.MainStorageId = _mainstreamStorageId;
            channel.SubStreamStorageId = _substreamStorageId;
            channel.EdgeStreamStorageId = _edgeStreamStorageId;
            channel.VideoLostTime = _videoLostTimeSeconds;
        }

        #endregion IPageViewModel Members

        #region ITitleProvider Members

        public string Title
        {
            get { return _title; }
            // The setter has no caller in this class; the attribute marks it as used from outside.
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, "Title"); }
        }

        #endregion ITitleProvider Members

        #region Methods

        private bool CanExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        /// <summary>
        /// The picker edits a local copy by ref. Only when it returns true is the parent asked
        /// through ResourceChangingEventArgs, and a Cancel leaves the current config untouched.
        /// </summary>
        private void ExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            var recordingGroup = EdgeStreamRecordingConfig;
            if (Utils.SelectRecordingConfig(ref recordingGroup))
            {
                var args = new ResourceChangingEventArgs { Resource = recordingGroup };
                ChannelViewModel.OnRecordingConfigurationChanging(args);
                if (args.Cancel)
                    return;

                // Assigned through the setter, unlike the storage commands, which write their
                // field directly.
                EdgeStreamRecordingConfig = recordingGroup;
            }
        }

        private bool CanExecuteSelectEdgeStreamStorageCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        /// <summary>
        /// The picker edits a copy of the id. The field is replaced only when it returns true, but
        /// UpdateState runs either way.
        /// </summary>
        private void ExecuteSelectEdgeStreamStorageCommand()
        {
            var storageId = _edgeStreamStorageId;
            if (Utils.SelectServerStorageId(ref storageId, _resourceContext, false, false))
            {
                _edgeStreamStorageId = storageId;
            }

            UpdateState();
        }

        private bool CanExecuteChangeOrganizationCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        /// <summary>
        /// The picker starts from null rather than the current organization.
        /// </summary>
        private void ExecuteChangeOrganizationCommand()
        {
            IResource organization = null;
            if (Utils.SelectOrganization(ref organization))
            {
                // Id 0 gets an Organization-typed placeholder whose Id 0 hides the icon; any other
                // id is resolved from cache for its title and image.
                _organization = (organization.Id == 0)
                                    ? new DefaultResource(CSObjectTypes.Organization, ResourceType.Undefined, Garvanex.Shell.Properties.Resources.ChannelDetailViewModel_OrganizationTitle_Empty, 0)
                                    : Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(organization.Id);

                // Runs after _organization is replaced, so anything the setter triggers already
                // sees the new organization.
                OrganizationId = organization.Id;
            }
        }

        private bool CanExecuteSelectRecordingConfigCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        /// <summary>
        /// Same flow as the edge-stream command: pick into a copy, let the parent cancel, then
        /// assign through the setter.
        /// </summary>
        private void ExecuteSelectRecordingConfigCommand()
        {
            var recordingGroup = MainstreamRecordingConfig;
            if (Utils.SelectRecordingConfig(ref recordingGroup))
            {
                var args = new ResourceChangingEventArgs { Resource = recordingGroup };
                ChannelViewModel.OnRecordingConfigurationChanging(args);
                if (args.Cancel)
                    return;

                MainstreamRecordingConfig = recordingGroup;
            }
        }

        private bool CanExecuteSelectSubstreamRecordingConfigCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        /// <summary>
        /// Same pick, confirm with the parent, then assign flow, applied to the substream config.
        /// </summary>
        private void ExecuteSelectSubstreamRecordingConfigCommand()
        {
            var recordingGroup = SubstreamRecordingConfig;
            if (Utils.SelectRecordingConfig(ref recordingGroup))
            {
                var args = new ResourceChangingEventArgs { Resource = recordingGroup };
                ChannelViewModel.OnRecordingConfigurationChanging(args);
                if (args.Cancel)
                    return;

                SubstreamRecordingConfig = recordingGroup;
            }
        }

        private bool CanExecuteSelectStorageCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        /// <summary>
        /// Mainstream version of the storage picker. The id changes only on a true result, and
        /// UpdateState runs in both cases.
        /// </summary>
        private void ExecuteSelectStorageCommand()
        {
            var storageId = _mainstreamStorageId;
            if (Utils.SelectServerStorageId(ref storageId, _resourceContext, false, false))
            {
                _mainstreamStorageId = storageId;
            }

            UpdateState();
        }

        private bool CanExecuteSelectSubstreamStorageCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        /// <summary>
        /// Substream version of the same storage flow, sharing _resourceContext with the other two
        /// storage commands.
        /// </summary>
        private void ExecuteSelectSubstreamStorageCommand()
        {
            var storageId = _substreamStorageId;
            if (Utils.SelectServerStorageId(ref storageId, _resourceContext, false, false))
            {
                _substreamStorageId = storageId;
            }

            UpdateState();
        }

        #endregion Methods
    }
}
