/*
 * Backs a bulk-edit page for channel settings: an organization, a recording group and a storage
 * for each of the main, sub and edge streams, and a video-lost time. Load copies the parent's
 * BulkData into tracked properties and clears change tracking. The select commands open pickers
 * and write the picked ids back into those properties. Save copies only the properties marked
 * changed into the parent's SaveBulkData. The storage pickers read _resourceContext, whose Server
 * is set in Load, so Load must run before those commands are used.
 */
using Garvanex;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    [ViewAttribute(typeof(Garvanex.Shell.Views.BulkEdit.Channel.Channel))]
    public class ChannelDetailViewModel : Garvanex.Views.PageViewModel
    {
        /// <summary>
        /// The parent is kept for both directions of data flow: BulkData is read in Load and
        /// SaveBulkData is written in Save. Each property is registered as a sub model right after
        /// it is created, and the commands are registered before change tracking is set up.
        /// </summary>
        public ChannelDetailViewModel(ChannelViewModel parent)
        {
            _parent = parent;
            // Created with no server; Load fills in Server from the bulk data each time it runs.
            _resourceContext = new ResourceContext();
            Title = new BaseProperty(null);
            RegisterSubModel(() => Title);
            OrganizationId = new ImageTextProperty(null);
            RegisterSubModel(() => OrganizationId);
            // Recomputes the display text and icon from Value on every update. The icon shows only
            // when Value is non-null and not 0, so a Value of 0 gets text but no icon, while 7
            // gets the organization icon.
            OrganizationId.Updating += (o, e) =>
            {
                OrganizationId.Text = OrganizationId.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
                OrganizationId.Image = OrganizationId.Value != null && !Equals(OrganizationId.Value, 0) ? ImageHelper.GetImage16(ImageType.Organization0255): null;
            };

            MainstreamRecordingGroupId = new ImageTextProperty(null);
            RegisterSubModel(() => MainstreamRecordingGroupId);
            // Works like the organization handler but uses the recording profile icon; the same
            // null and 0 test decides whether an icon shows.
            MainstreamRecordingGroupId.Updating += (o, e) =>
            {
                MainstreamRecordingGroupId.Text = MainstreamRecordingGroupId.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
                MainstreamRecordingGroupId.Image = MainstreamRecordingGroupId.Value != null && !Equals(MainstreamRecordingGroupId.Value, 0) ? ImageHelper.GetImage16(ImageType.RecordingProfile): null;
            };

            MainstreamStorageId = new ImageTextProperty(null);
            RegisterSubModel(() => MainstreamStorageId);
            MainstreamStorageId.Updating += (o, e) =>
            {
                MainstreamStorageId.Text = MainstreamStorageId.Value.FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter);
                // Storage ids use a different test from the other ids: any value of 0 or more gets
                // the drive icon, and only negative values get none. For example, 0 shows a drive
                // and -1 shows nothing. The (int) cast needs Value to hold a boxed int.
                MainstreamStorageId.Image = MainstreamStorageId.Value != null && (int)MainstreamStorageId.Value >= 0 ? ImageHelper.GetImage16(ImageType.Drive): null;
            };

            SubstreamRecordingGroupId = new ImageTextProperty(null);
            RegisterSubModel(() => SubstreamRecordingGroupId);
            SubstreamRecordingGroupId.Updating += (o, e) =>
            {
                SubstreamRecordingGroupId.Text = SubstreamRecordingGroupId.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
                SubstreamRecordingGroupId.Image = SubstreamRecordingGroupId.Value != null && !Equals(SubstreamRecordingGroupId.Value, 0) ? ImageHelper.GetImage16(ImageType.RecordingProfile): null;
            };

            SubstreamStorageId = new ImageTextProperty(null);
            RegisterSubModel(() => SubstreamStorageId);
            SubstreamStorageId.Updating += (o, e) =>
            {
                SubstreamStorageId.Text = SubstreamStorageId.Value.FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter);
                SubstreamStorageId.Image = SubstreamStorageId.Value != null && (int)SubstreamStorageId.Value >= 0 ? ImageHelper.GetImage16(ImageType.Drive): null;
            };

            EdgestreamRecordingGroupId = new ImageTextProperty(null);
            RegisterSubModel(() => EdgestreamRecordingGroupId);
            EdgestreamRecordingGroupId.Updating += (o, e) =>
            {
                EdgestreamRecordingGroupId.Text = EdgestreamRecordingGroupId.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
                EdgestreamRecordingGroupId.Image = EdgestreamRecordingGroupId.Value != null && !Equals(EdgestreamRecordingGroupId.Value, 0) ? ImageHelper.GetImage16(ImageType.RecordingProfile): null;
            };

            EdgestreamStorageId = new ImageTextProperty(null);
            RegisterSubModel(() => EdgestreamStorageId);
            EdgestreamStorageId.Updating += (o, e) =>
            {
                EdgestreamStorageId.Text = EdgestreamStorageId.Value.FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter);
                EdgestreamStorageId.Image = EdgestreamStorageId.Value != null && (int)EdgestreamStorageId.Value >= 0 ? ImageHelper.GetImage16(ImageType.Drive): null;
            };

            // Declared as BaseProperty<int> but exposed through the non-generic BaseProperty
            // property, so the validation rule and Save read Value as object and cast it.
            VideoLostTime = new BaseProperty<int>(null);
            RegisterSubModel(() => VideoLostTime);

            // Title is shown only. Load resets it to null and it is neither change-tracked nor
            // saved.
            Title.SetReadOnly(true);

            // An empty value passes. Otherwise Value must be an int that
            // ValidationHelpers.IsInRange accepts for 5 to 300, so 60 passes and 3 fails. The
            // message is formatted with the same two bounds, so any change to the range must be
            // made in both places.
            VideoLostTime.AddValidationRule(() => VideoLostTime.Value, () => this, x => !VideoLostTime.HasValue || (x.VideoLostTime.Value is int && ValidationHelpers.IsInRange((int)x.VideoLostTime.Value, 5, 300)), x =>  string.Format(Garvanex.Shell.Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 5, 300));

            // Each command pairs an execute method with a can-execute predicate; most predicates
            // turn the command off in organization mode.
            var selectRecordingConfigCommand = new HardCommand(ExecuteSelectRecordingConfigCommand, CanExecuteSelectRecordingConfigCommand);
            RegisterCommand(SelectRecordingConfigCommand = selectRecordingConfigCommand);

            var selectSubstreamRecordingConfigCommand = new HardCommand(ExecuteSelectSubstreamRecordingConfigCommand, CanExecuteSelectSubstreamRecordingConfigCommand);
            RegisterCommand(SelectSubstreamRecordingConfigCommand = selectSubstreamRecordingConfigCommand);

            var selectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand);
            RegisterCommand(SelectStorageCommand = selectStorageCommand);

            var selectSubstreamStorageCommand = new HardCommand(ExecuteSelectSubstreamStorageCommand, CanExecuteSelectSubstreamStorageCommand);
            RegisterCommand(SelectSubstreamStorageCommand = selectSubstreamStorageCommand);

            var selectEdgeStreamStorageCommand = new HardCommand(ExecuteSelectEdgeStreamStorageCommand, CanExecuteSelectEdgeStreamStorageCommand);
            RegisterCommand(SelectEdgeStreamStorageCommand = selectEdgeStreamStorageCommand);

            var selectEdgeStreamRecordingConfigCommand = new HardCommand(ExecuteSelectEdgeStreamRecordingConfigCommand, CanExecuteSelectEdgeStreamRecordingConfigCommand);
            RegisterCommand(SelectEdgeStreamRecordingConfigCommand = selectEdgeStreamRecordingConfigCommand);

            var changeOrganizationCommand = new HardCommand(ExecuteChangeOrganizationCommand, CanExecuteChangeOrganizationCommand);
            RegisterCommand(ChangeOrganizationCommand = changeOrganizationCommand);
            // Every editable value is tracked, which is what gives Save its IsChanged flags. Title
            // is left out.
            TrackChanges(() => OrganizationId.Value);
            TrackChanges(() => MainstreamRecordingGroupId.Value);
            TrackChanges(() => MainstreamStorageId.Value);
            TrackChanges(() => SubstreamRecordingGroupId.Value);
            TrackChanges(() => SubstreamStorageId.Value);
            TrackChanges(() => EdgestreamRecordingGroupId.Value);
            TrackChanges(() => EdgestreamStorageId.Value);
            TrackChanges(() => VideoLostTime.Value);
        }

        public BaseProperty Title { get; private set; }
        public ImageTextProperty OrganizationId { get; private set; }
        public ImageTextProperty MainstreamRecordingGroupId { get; private set; }
        public ImageTextProperty MainstreamStorageId { get; private set; }
        public ImageTextProperty SubstreamRecordingGroupId { get; private set; }
        public ImageTextProperty SubstreamStorageId { get; private set; }
        public ImageTextProperty EdgestreamRecordingGroupId { get; private set; }
        public ImageTextProperty EdgestreamStorageId { get; private set; }
        public BaseProperty VideoLostTime { get; private set; }
        
        public ICommand SelectRecordingConfigCommand { get; private set; }
        public ICommand SelectSubstreamRecordingConfigCommand { get; private set; }
        public ICommand SelectStorageCommand { get; private set; }
        public ICommand SelectSubstreamStorageCommand { get; private set; }
        public ICommand SelectEdgeStreamRecordingConfigCommand { get; private set; }
        public ICommand SelectEdgeStreamStorageCommand { get; private set; }
        public ICommand ChangeOrganizationCommand { get; private set; }

        /// <summary>
        /// Set only in Load from the device capabilities, and read by the edge-storage can-execute
        /// check.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsEdgeRecordingApplicable { get; private set; }

        /// <summary>
        /// Changing the organization is turned off while the session is in organization mode.
        /// </summary>
        bool CanExecuteChangeOrganizationCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        void ExecuteChangeOrganizationCommand()
        {
            // A null Value becomes Id 0 through the (int?) cast and ??. The picker receives the
            // resource by ref, and Value is replaced only when the picker returns true.
            CentralServer.IResource resource = new CentralServer.Resource { Id = (int?)OrganizationId.Value ?? 0 };
            if (Views.Common.Utils.SelectOrganization(ref resource))
            {
                OrganizationId.Value = resource.Id;
            }
        }
        
        /// <summary>
        /// Order matters. The server context is set first, then every property is reset from the
        /// bulk data, then the capability flag is read. ResetChanges runs after all of these so the
        /// loaded values become the baseline. UpdateState runs last, so state checks see the new
        /// capability and server.
        /// </summary>
        public override void Load()
        {
            var bulkData = _parent.BulkData;
            // With no ServerId the context has no server. The storage commands check the same
            // ServerId and stay off in that case.
            _resourceContext.Server = bulkData.ServerId.HasValue ? new CentralServer.Server{Id = bulkData.ServerId.Value} : null;
            Title.Reset(null);
            OrganizationId.Reset(bulkData.OrganizationId);
            MainstreamRecordingGroupId.Reset(bulkData.RecordingGroupId);
            MainstreamStorageId.Reset(bulkData.MainStorageId);
            SubstreamRecordingGroupId.Reset(bulkData.SubstreamRecordingGroupId);
            SubstreamStorageId.Reset(bulkData.SubStreamStorageId);
            EdgestreamRecordingGroupId.Reset(bulkData.EdgeStreamRecordingGroupId);
            EdgestreamStorageId.Reset(bulkData.EdgeStreamStorageId);
            VideoLostTime.Reset(bulkData.VideoLostTime);

            // Edge storage selection is allowed only when the capabilities include the EdgeStorage
            // flag.
            IsEdgeRecordingApplicable = bulkData.Capabilities.HasFlag(CentralServer.DeviceModelCapabilities.EdgeStorage);
            
            ResetChanges();
            UpdateState();
        }

        bool CanExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        void ExecuteSelectEdgeStreamRecordingConfigCommand()
        {
            // Same by-ref pattern as the organization picker. A null id is sent as 0, and the
            // result is kept only on a true return.
            CentralServer.IResource resource = new CentralServer.Resource { Id = (int?)EdgestreamRecordingGroupId.Value ?? 0 };
            if (Views.Common.Utils.SelectRecordingConfig(ref resource))
            {
                EdgestreamRecordingGroupId.Value = resource.Id;
            }
        }


        bool CanExecuteSelectEdgeStreamStorageCommand()
        {
            // Edge storage needs three conditions: not in organization mode, a server present, and
            // the edge storage capability from Load.
            return !Globals.CurrentSession.IsOrganizationMode && _parent.BulkData.ServerId.HasValue && IsEdgeRecordingApplicable;
        }

        void ExecuteSelectEdgeStreamStorageCommand()
        {
            // An empty value is passed to the picker as 0. The (int) cast needs Value to hold a
            // boxed int.
            var selected = EdgestreamStorageId.HasValue ? (int)EdgestreamStorageId.Value : 0;
            if (Views.Common.Utils.SelectServerStorageId(ref selected, _resourceContext, false, false))
            {
                EdgestreamStorageId.Value = selected;
            }
            // UpdateState runs whether or not the picker returned true.
            this.UpdateState();
        }

        bool CanExecuteSelectRecordingConfigCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        void ExecuteSelectRecordingConfigCommand()
        {
            // Main stream recording group, picked the same way as the edge recording group.
            CentralServer.IResource resource = new CentralServer.Resource { Id = (int?)MainstreamRecordingGroupId.Value ?? 0 };
            if (Views.Common.Utils.SelectRecordingConfig(ref resource))
            {
                MainstreamRecordingGroupId.Value = resource.Id;
            }
        }
        
        bool CanExecuteSelectSubstreamRecordingConfigCommand()
        {
            return !Globals.CurrentSession.IsOrganizationMode;
        }

        void ExecuteSelectSubstreamRecordingConfigCommand()
        {
            // Sub stream recording group, picked the same way as the other recording groups.
            CentralServer.IResource resource = new CentralServer.Resource { Id = (int?)SubstreamRecordingGroupId.Value ?? 0 };
            if (Views.Common.Utils.SelectRecordingConfig(ref resource))
            {
                SubstreamRecordingGroupId.Value = resource.Id;
            }
        }

        bool CanExecuteSelectStorageCommand()
        {
            // Main stream storage needs a server in the bulk data, because the picker uses
            // _resourceContext.
            return !Globals.CurrentSession.IsOrganizationMode && _parent.BulkData.ServerId.HasValue;
        }

        void ExecuteSelectStorageCommand()
        {
            // Same flow as edge storage: an empty value is sent as 0, the result is written only
            // on a true return, and UpdateState always follows.
            var selected = MainstreamStorageId.HasValue ? (int)MainstreamStorageId.Value : 0;
            if (Views.Common.Utils.SelectServerStorageId(ref selected, _resourceContext, false, false))
            {
                MainstreamStorageId.Value = selected;
            }
            this.UpdateState();
        }

        bool CanExecuteSelectSubstreamStorageCommand()
        {
            // Sub stream storage is gated on the same conditions as main stream storage; the edge
            // capability is not checked here.
            return !Globals.CurrentSession.IsOrganizationMode && _parent.BulkData.ServerId.HasValue;
        }

        void ExecuteSelectSubstreamStorageCommand()
        {
            // Same flow as the other storage pickers.
            var selected = SubstreamStorageId.HasValue ? (int)SubstreamStorageId.Value : 0;
            if (Views.Common.Utils.SelectServerStorageId(ref selected, _resourceContext, false, false))
            {
                SubstreamStorageId.Value = selected;
            }
            this.UpdateState();
        }

        /// <summary>
        /// Only fields whose IsChanged is true are written; SaveBulkData keeps whatever it already
        /// held for the rest. A value that was changed to null is written as null, because (int?)
        /// of a null object is null.
        /// </summary>
        public override void Save()
        {
            if (OrganizationId.IsChanged)
                _parent.SaveBulkData.OrganizationId = (int?)OrganizationId.Value;
            if(MainstreamRecordingGroupId.IsChanged)
                _parent.SaveBulkData.RecordingGroupId = (int?)MainstreamRecordingGroupId.Value;
            if (MainstreamStorageId.IsChanged)
                _parent.SaveBulkData.MainStorageId = (int? )MainstreamStorageId.Value;
            if (SubstreamRecordingGroupId.IsChanged)
                _parent.SaveBulkData.SubstreamRecordingGroupId = (int?)SubstreamRecordingGroupId.Value;
            if (SubstreamStorageId.IsChanged)
                _parent.SaveBulkData.SubStreamStorageId = (int?)SubstreamStorageId.Value;
            if (EdgestreamRecordingGroupId.IsChanged)
                _parent.SaveBulkData.EdgeStreamRecordingGroupId = (int?)EdgestreamRecordingGroupId.Value;
            if (EdgestreamStorageId.IsChanged)
                _parent.SaveBulkData.EdgeStreamStorageId = (int?)EdgestreamStorageId.Value;
            if (VideoLostTime.IsChanged)
                _parent.SaveBulkData.VideoLostTime = (int?)VideoLostTime.Value;
        }

        /// <summary>
        /// Source of BulkData for Load and target of SaveBulkData for Save.
        /// </summary>
        private readonly ChannelViewModel _parent;
        /// <summary>
        /// Shared by the three storage pickers; its Server reflects the most recent Load.
        /// </summary>
        private readonly ResourceContext _resourceContext;
    }
}
