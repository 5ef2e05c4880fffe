// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the callbacks a channel view port makes while it plays.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quanelin
{
    public interface IManagedViewPortNotificationHandler
    {
        void OnInfo(DateTime time, ImageCodec codec, Size imageSize, bool motionStatus);

        void OnStatus(bool recordingStatus, int recordingError, int bitrate, double fps, int substreamBitrate, double substreamFps);

        void OnSubstreamListUpdated(List<SubstreamInfo> list);

        void OnCurrentSubstreamUpdated(SubstreamInfo info);

        void OnRenderModeListUpdated(RenderModeInfoEventArgs args);

        void OnDigitalPtzStatusUpdated(DigitalPtzStatusEventArgs args);
    }
}
