/*
 * Implements the view port notification interface with every callback left empty, so info, status,
 * substream, render mode and digital PTZ notifications are received and discarded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Quanelin;

namespace Garvanex.Shell.Helpers.Rendering
{
    /// <summary>
    /// The members are explicit interface implementations, so they can be called only through an
    /// IManagedViewPortNotificationHandler reference.
    /// </summary>
    public class ManagedViewPortNotificationHandler : IManagedViewPortNotificationHandler
    {
        void IManagedViewPortNotificationHandler.OnInfo(DateTime time, ImageCodec codec, Size imageSize, bool motionStatus)
        {
        }

        void IManagedViewPortNotificationHandler.OnStatus(bool recordingStatus, int recordingError, int bitrate, double fps, int substreamBitrate, double substreamFps)
        {
        }

        void IManagedViewPortNotificationHandler.OnSubstreamListUpdated(List<SubstreamInfo> list)
        {
        }

        void IManagedViewPortNotificationHandler.OnCurrentSubstreamUpdated(SubstreamInfo info)
        {
        }

        void IManagedViewPortNotificationHandler.OnRenderModeListUpdated(RenderModeInfoEventArgs args)
        {
        }

        void IManagedViewPortNotificationHandler.OnDigitalPtzStatusUpdated(DigitalPtzStatusEventArgs args)
        {
        }
    }
}
