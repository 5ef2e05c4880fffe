/*
 * Holds the values for a channel bulk edit as plain settable properties, with no logic or checks.
 * Each channel setting is a nullable type, so null is a state of its own, apart from any value,
 * zero and false included.
 */
using CentralServer;

namespace Garvanex.Shell.Views.BulkEdit.Channel
{
    public class ChannelBulkData
    {
        public int? ServerId { get; set; }
        public int? OrganizationId { get; set; }
        public int? RecordingGroupId { get; set; }
        public int? MainStorageId { get; set; }
        public int? SubstreamRecordingGroupId { get; set; }
        public int? SubStreamStorageId { get; set; }
        public int? EdgeStreamRecordingGroupId { get; set; }
        public int? EdgeStreamStorageId { get; set; }
        public int? VideoLostTime { get; set; }
        public MotionDetectorModes? MDMode { get; set; }
        public MotionDetectorUpdateMode? MDModeUpdate { get; set; }
        public int? MDMinimalFrameInterval { get; set; }
        public int? MDSensitivity { get; set; }
        public bool? MDUseLowResolutionStream { get; set; }

        /// <summary>
        /// SameCapabilities and Capabilities share a type. Nothing here ties them, or Count, to the
        /// other properties.
        /// </summary>
        public DeviceModelCapabilities SameCapabilities { get; set; }

        public DeviceModelCapabilities Capabilities { get; set; }

        public int Count { get; set; }
    }
}
