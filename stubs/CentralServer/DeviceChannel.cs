// Stand-in for the central server client library's DeviceChannel: one video channel of a device, with
// its recording configs, storages and motion-detector settings.
using System;

namespace CentralServer
{
    public class DeviceChannel : CsResource
    {
        public override ResourceType Type { get { return ResourceType.DeviceChannel; } }

        public override CSObjectTypes ObjectType { get { return CSObjectTypes.DeviceChannel; } }

        public int ParentId { get; set; }

        public int ServerId { get; set; }

        public int Index { get; set; }

        public bool Enabled { get; set; }

        public Guid SourceGuid { get; set; }

        public int RecordingGroupId { get; set; }

        public int SubstreamRecordingGroupId { get; set; }

        public int EdgeStreamRecordingGroupId { get; set; }

        public int MainStorageId { get; set; }

        public int SubStreamStorageId { get; set; }

        public int EdgeStreamStorageId { get; set; }

        public int ReplicationChannelId { get; set; }

        public MotionDetectorModes MDMode { get; set; }

        public int MDMinimalFrameInterval { get; set; }

        public int MDSensitivity { get; set; }

        public bool MDUseLowResolutionStream { get; set; }

        public int VideoLostTime { get; set; }

        public int AudioSourceId { get; set; }

        public int DataSourceId { get; set; }

        public int DataId { get; set; }

        public string IndexData { get; set; }

        public string MotionGrid { get; set; }

        public string DewarpConfig { get; set; }

        public string PosOverlayConfig { get; set; }

        public string GetMotionGrid()
        {
            return MotionGrid;
        }

        public void SetMotionGrid(string grid)
        {
            MotionGrid = grid;
        }
    }
}
