// Stand-in for the client library's Quanelin.IManagedViewPortNotificationHandler: what a view port
// showing a channel's video reports (frame info, stream status, substreams, render modes, digital PTZ).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quanelin
{
    public interface IManagedViewPortNotificationHandler : CentralServerClient.IManagedViewPortNotificationHandler
    {
        void OnInfo(DateTime time, ImageCodec codec, Size imageSize, bool motionStatus);

        void OnStatus(bool recordingStatus, int recordingError, int bitrate, double fps, int substreamBitrate, double substreamFps);

        void OnSubstreamListUpdated(List<SubstreamInfo> list);

        void OnCurrentSubstreamUpdated(SubstreamInfo info);

        void OnRenderModeListUpdated(RenderModeInfoEventArgs args);

        void OnDigitalPtzStatusUpdated(DigitalPtzStatusEventArgs args);
    }
}
