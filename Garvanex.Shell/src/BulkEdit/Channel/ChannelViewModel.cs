/*
 * Edits a set of device channels at once. Load clones the channels, reduces them to one
 * ChannelBulkData and shows a channel page and a motion detector page in a nav bar; in that data
 * each field holds the shared value, or null where the channels differ. Save rebuilds the clones
 * from the source list and starts a fresh SaveBulkData. Apply writes each non-null field onto the
 * clones, checks motion detection, asks for confirmation and sends one update request holding
 * every clone. The list passed to Load is never edited, and Load(channels) must run before Save or
 * Apply, since both use the helper it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.NavBar;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;

namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    public class ChannelViewModel : MultiPageViewModel
    {
        /// <summary>
        /// Owns the caller's list and the editable clones; each Load(channels) call replaces it.
        /// </summary>
        private ChannelBulkDataHelper _bulkDataHelper;

        public ChannelViewModel()
        {
            // The view binds as soon as it gets this view model, before Load: the commands' checks read an empty selection.
            BulkData = new ChannelBulkData();
            // One group holds both pages. Each item's Value is its page index, and each page is
            // linked to its item through NavBarItem, which Load uses to show or hide the motion
            // page.
            Groups.Add(new NavBarGroupViewModel
                       {
                           Image = ImageHelper.GetImage16(ImageType.DataGroup), 
                           Text = "Bulk edit"
                       });
            Items.Add(new NavBarItemViewModel
                      {
                          Image = ImageHelper.GetImage16(ImageType.Camera), 
                          Text = Resources.ChannelView_ChannelView_Text, 
                          Group = Groups[0], 
                          Value = 0
                      });
            Pages.Add(ChannelDetailViewModel = new ChannelDetailViewModel(this) {NavBarItem = Items[0]});
            Items.Add(new NavBarItemViewModel
                      {
                          Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Motion_detector, 
                          Image = ImageHelper.GetImage16(ImageType.MotionDetector), 
                          Group = Groups[0], 
                          Value = 1
                      });
            Pages.Add(MotionDetectorDetailViewModel = new MotionDetectorDetailViewModel(this) {NavBarItem = Items[1]});
            RegisterSubModel(() => ChannelDetailViewModel);
            RegisterSubModel(() => MotionDetectorDetailViewModel);
        }

        public ChannelDetailViewModel ChannelDetailViewModel { get; private set; }

        public MotionDetectorDetailViewModel MotionDetectorDetailViewModel { get; private set; }

        public ChannelBulkData BulkData { get; private set; }

        /// <summary>
        /// Target filled by Save; any field left null here makes UpdateObjects keep each channel's
        /// own value.
        /// </summary>
        public ChannelBulkData SaveBulkData { get; private set; }

        public void Load(IList<DeviceChannel> channels)
        {
            // A new helper clones the new list at once, so earlier clones and any values written
            // onto them are dropped.
            _bulkDataHelper = new ChannelBulkDataHelper(channels);
            BulkData = _bulkDataHelper.Read();
            Load();
        }

        public override void Load()
        {
            base.Load();
            // SameCapabilities is the intersection of the channels' model flags, so the motion
            // detector page is hidden when WithoutSoftwareMotionDetector is shared by every
            // channel whose model was found, and shown when at least one such channel lacks it.
            MotionDetectorDetailViewModel.NavBarItem.IsVisible =
            !BulkData.SameCapabilities.HasAnyFlag(DeviceModelCapabilities.WithoutSoftwareMotionDetector);
        }

        public override void Save()
        {
            // Starts again from fresh clones of the source channels, so values written by an
            // earlier Apply that was declined or failed do not carry over.
            _bulkDataHelper.Reset();
            // Only the capability flags are carried over from BulkData; every other field starts
            // null, which UpdateObjects treats as leaving the channel's value unchanged.
            SaveBulkData = new ChannelBulkData
                           {
                               Capabilities = BulkData.Capabilities, 
                               SameCapabilities = BulkData.SameCapabilities
                           };
            base.Save();
        }

        public override bool Apply()
        {
            try
            {
                // The bulk values are written onto the clones first, because both the
                // motion-detection check and the request below read the clones.
                _bulkDataHelper.UpdateObjects(SaveBulkData);
                // The check gets the edited clones, the cached device list and whether main and
                // substream recording groups are set in the bulk values; a false result returns
                // before anything is sent.
                if (!Utils.CheckMotionDetection(_bulkDataHelper.Channels, Globals.CurrentSession.DataReader.GetCachedData<global::CentralServer.Device>(), SaveBulkData.RecordingGroupId.HasValue, SaveBulkData.SubstreamRecordingGroupId.HasValue)) return false;
                // Any answer but Yes aborts; the clones keep the written values until the next
                // Save resets them.
                if (DialogUtils.ShowConfirmation(
                                    Garvanex.Shell.Properties.Resources.ChannelViewModel_SaveObject_ConfirmationQuestion,
                                    Garvanex.Shell.Properties.Resources.ChannelViewModel_SaveObject_ConfirmationInfo,
                                    Garvanex.Shell.Properties.Resources.ChannelViewModel_SaveObject_ConfirmationCaption,
                                    MessageBoxIcon.Question,
                                    "{2AD6D3C1-910A-4794-ADFF-DF3722643E06}")
                                != System.Windows.Forms.DialogResult.Yes) return false;

                // Every clone goes into the one request, including channels whose fields did not
                // change.
                var updateRequest = new UpdateRequest();
                foreach (var channel in _bulkDataHelper.Channels)
                {
                    updateRequest.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
                }

                var res = Utils.UpdateObjects(updateRequest);

                // A null response or a non-zero error code counts as failure; returning false
                // keeps the dialog open, since OK closes only on true.
                if (res == null || res.ErrorCode != 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                // Any exception, including ArgumentOutOfRangeException from an unknown motion mode
                // in UpdateObjects, is shown to the user and reported as failure.
                DialogUtils.ShowError(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Holds the caller's channel list and a list of clones of it; reading and writing touch
        /// only the clones.
        /// </summary>
        private class ChannelBulkDataHelper
        {
            private readonly IList<DeviceChannel> _source;
            private List<DeviceChannel> _clone;

            public ChannelBulkDataHelper(IList<DeviceChannel> channels)
            {
                _source = channels;
                Reset();
            }

            public IList<DeviceChannel> Channels { get { return this._clone; } }

            public void Reset()
            {
                // Each channel is cloned and cast back into a new list; Channels returns that
                // list, so references taken before a Reset still point to the old clones.
                _clone = new List<DeviceChannel>(_source.Select(channel => (DeviceChannel)channel.Clone()));
            }

            public ChannelBulkData Read()
            {
                // With no channels, only Count is set and every other field keeps its default.
                var bulkData = new ChannelBulkData {Count = _clone.Count};
                if (_clone.Count == 0)
                {
                    return bulkData;
                }
                var first = _clone.First();
                // Each field takes the first channel's value if all channels agree, and null
                // otherwise; for example ServerId 4, 4, 7 gives null, while 4, 4, 4 gives 4.
                bulkData.OrganizationId = !_clone.All(x => x.OrganizationId == first.OrganizationId) ? (int?)null : first.OrganizationId;
                bulkData.ServerId = !_clone.All(x => x.ServerId == first.ServerId) ? (int?)null : first.ServerId;
                bulkData.RecordingGroupId = !_clone.All(x => x.RecordingGroupId == first.RecordingGroupId) ? (int?)null : first.RecordingGroupId;
                bulkData.MainStorageId = !_clone.All(x => x.MainStorageId == first.MainStorageId) ? (int?)null : first.MainStorageId;
                bulkData.SubstreamRecordingGroupId = !_clone.All(x => x.SubstreamRecordingGroupId == first.SubstreamRecordingGroupId) ? (int?)null : first.SubstreamRecordingGroupId;
                bulkData.SubStreamStorageId = !_clone.All(x => x.SubStreamStorageId == first.SubStreamStorageId) ? (int?)null : first.SubStreamStorageId;
                bulkData.EdgeStreamRecordingGroupId = !_clone.All(x => x.EdgeStreamRecordingGroupId == first.EdgeStreamRecordingGroupId) ? (int?)null : first.EdgeStreamRecordingGroupId;
                bulkData.EdgeStreamStorageId = !_clone.All(x => x.EdgeStreamStorageId == first.EdgeStreamStorageId) ? (int?)null : first.EdgeStreamStorageId;
                bulkData.VideoLostTime = !_clone.All(x => x.VideoLostTime == first.VideoLostTime) ? (int?)null : first.VideoLostTime;

                // Capabilities collects the union of model flags and SameCapabilities the
                // intersection. The intersection starts with every bit set, so the first AND
                // yields that model's flags. Example: models with A|B and B|C give A|B|C and B.
                var capabilities = (DeviceModelCapabilities)0;
                var sameCapabilities = (DeviceModelCapabilities)(~0);
                foreach (var channel in _clone)
                {
                    var device = channel.GetDevice();
                    // Channels without a device or model are skipped and add to neither set; if
                    // none has a model, Capabilities stays 0 and SameCapabilities keeps every bit.
                    if (device == null) continue;
                    var model = device.GetDeviceModel();
                    if (model == null) continue;
                    capabilities |= model.Capabilities;
                    sameCapabilities &= model.Capabilities;
                }
                bulkData.Capabilities = capabilities;
                bulkData.SameCapabilities = sameCapabilities;

                // The motion detector values are reduced in the same way as the fields above.
                bulkData.MDMode = !_clone.All(x => x.MDMode == first.MDMode) ? (MotionDetectorModes?)null : first.MDMode;
                bulkData.MDMinimalFrameInterval = !_clone.All(x => x.MDMinimalFrameInterval == first.MDMinimalFrameInterval) ? (int?)null : first.MDMinimalFrameInterval;
                bulkData.MDSensitivity = !_clone.All(x => x.MDSensitivity == first.MDSensitivity) ? (int?)null : first.MDSensitivity;
                bulkData.MDUseLowResolutionStream = !_clone.All(x => x.MDUseLowResolutionStream == first.MDUseLowResolutionStream) ? (bool?)null : first.MDUseLowResolutionStream;
                return bulkData;
            }

            /// <summary>
            /// Applies each non-null field to every clone; a null field means the channels differed
            /// or the field was not edited, and each channel keeps its own value.
            /// </summary>
            public void UpdateObjects(ChannelBulkData data)
            {
                foreach (var channel in _clone)
                {
                    var device = channel.GetDevice();
                    // The model may be null; then the edge and motion-detector parts below are
                    // skipped for this channel.
                    var model = device != null ? device.GetDeviceModel() : null;
                    if (data.OrganizationId != null)
                    {
                        channel.OrganizationId = data.OrganizationId.Value;
                    }
                    if (data.RecordingGroupId != null)
                    {
                        channel.RecordingGroupId = data.RecordingGroupId.Value;
                    }
                    if (data.MainStorageId != null)
                    {
                        channel.MainStorageId = data.MainStorageId.Value;
                    }
                    if (data.SubstreamRecordingGroupId != null)
                    {
                        channel.SubstreamRecordingGroupId = data.SubstreamRecordingGroupId.Value;
                    }
                    if (data.SubStreamStorageId != null)
                    {
                        channel.SubStreamStorageId = data.SubStreamStorageId.Value;
                    }
                    // Edge recording group and storage are written only to channels whose model
                    // has the edge recording feature; other channels in the same batch keep
                    // theirs.
                    if (model != null && model.Capabilities.HasAnyFlag(DeviceModelCapabilities.EdgeRecordingFeature))
                    {
                        if (data.EdgeStreamRecordingGroupId != null)
                        {
                            channel.EdgeStreamRecordingGroupId = data.EdgeStreamRecordingGroupId.Value;
                        }
                        if (data.EdgeStreamStorageId != null)
                        {
                            channel.EdgeStreamStorageId = data.EdgeStreamStorageId.Value;
                        }
                    }
                    if (data.VideoLostTime != null)
                    {
                        channel.VideoLostTime = data.VideoLostTime.Value;
                    }
                    // Motion settings change only on channels with ReplicationChannelId 0 and a
                    // known model, and only when a mode update was chosen; MDModeUpdate drives
                    // this, not MDMode.
                    if (channel.ReplicationChannelId == 0 && model != null)
                    {
                        if (data.MDModeUpdate.HasValue)
                        {
                            switch (data.MDModeUpdate.Value)
                            {
                                case MotionDetectorUpdateMode.Disabled:
                                    channel.MDMode = MotionDetectorModes.Disabled;
                                    break;
                                // The combined modes pick hardware detection where the model has
                                // it, and otherwise the named software mode.
                                case MotionDetectorUpdateMode.HardwareOrSoftwareHighPerformance:
                                    channel.MDMode = model.Capabilities.HasAnyFlag(DeviceModelCapabilities.HardwareMotionDetector)
                                                         ? MotionDetectorModes.Hardware
                                                         : MotionDetectorModes.SoftwareHighPerformance;
                                    break;
                                case MotionDetectorUpdateMode.HardwareOrSoftwareHighAccuracy:
                                    channel.MDMode = model.Capabilities.HasAnyFlag(DeviceModelCapabilities.HardwareMotionDetector)
                                                         ? MotionDetectorModes.Hardware
                                                         : MotionDetectorModes.SoftwareHighAccuracy;
                                    break;
                                // Hardware-only keeps the channel's current mode when its model
                                // has no hardware detector; for example, a SoftwareHighAccuracy
                                // channel stays in that mode and then takes the software values
                                // below.
                                case MotionDetectorUpdateMode.Hardware:
                                    channel.MDMode = model.Capabilities.HasAnyFlag(DeviceModelCapabilities.HardwareMotionDetector)
                                                         ? MotionDetectorModes.Hardware
                                                         : channel.MDMode;
                                    break;
                                case MotionDetectorUpdateMode.SoftwareHighPerformance:
                                    channel.MDMode = MotionDetectorModes.SoftwareHighPerformance;
                                    break;
                                case MotionDetectorUpdateMode.SoftwareHighAccuracy:
                                    channel.MDMode = MotionDetectorModes.SoftwareHighAccuracy;
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException();
                            }
                            // Hardware and disabled modes reset the tuning values to fixed
                            // defaults and ignore the bulk values; software modes take each bulk
                            // value that is set and keep the rest.
                            if (channel.MDMode == MotionDetectorModes.Hardware ||
                                channel.MDMode == MotionDetectorModes.Disabled)
                            {
                                channel.MDMinimalFrameInterval = 200;
                                channel.MDSensitivity = 900;
                                channel.MDUseLowResolutionStream = false;
                            }
                            else
                            {
                                if (data.MDMinimalFrameInterval != null)
                                {
                                    channel.MDMinimalFrameInterval = data.MDMinimalFrameInterval.Value;
                                }
                                if (data.MDSensitivity != null)
                                {
                                    channel.MDSensitivity = data.MDSensitivity.Value;
                                }
                                if (data.MDUseLowResolutionStream != null)
                                {
                                    channel.MDUseLowResolutionStream = data.MDUseLowResolutionStream.Value;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
