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

        public string DataId { get; set; }

        public string IndexData { get; set; }

        public string MotionGrid { get; set; }

        public string DewarpConfig { get; set; }

        public string PosOverlayConfig { get; set; }

        public DewarpConfig GetDewarpConfig()
        {
            return ParameterHelper.Deserialize<DewarpConfig>(DewarpConfig);
        }

        public void SetDewarpConfig(DewarpConfig config)
        {
            DewarpConfig = ParameterHelper.Serialize(config);
        }

        public PosOverlayConfig GetPosOverlayConfig()
        {
            return ParameterHelper.Deserialize<PosOverlayConfig>(PosOverlayConfig);
        }

        public void SetPosOverlayConfig(PosOverlayConfig config)
        {
            PosOverlayConfig = ParameterHelper.Serialize(config);
        }

        /// <summary>The stored motion grid; the default grid when none is stored (or its size does not fit its cells).</summary>
        public CentralServer.MotionGrid GetMotionGrid()
        {
            var grid = string.IsNullOrWhiteSpace(MotionGrid) ? null : ParameterHelper.Deserialize<CentralServer.MotionGrid>(MotionGrid);
            if (grid == null || grid.Width <= 0 || grid.Height <= 0 || grid.DataArray == null || grid.DataArray.Length != grid.Width * grid.Height)
                return CentralServer.MotionGrid.CreateDefault();
            return grid;
        }

        public void SetMotionGrid(CentralServer.MotionGrid grid)
        {
            MotionGrid = grid == null ? null : ParameterHelper.Serialize(grid);
        }
    }
}
