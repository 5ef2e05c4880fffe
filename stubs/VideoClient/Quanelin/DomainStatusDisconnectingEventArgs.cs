// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a domain's "disconnected" report with the reason.
using System;

namespace Quanelin
{
    public class DomainStatusDisconnectingEventArgs : EventArgs
    {
        public DomainStatusDisconnectingEventArgs(int errorCode)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
