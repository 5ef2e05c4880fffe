// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a domain's "connected" report.
using System;

namespace Quanelin
{
    public class DomainStatusConnectingEventArgs : EventArgs
    {
    }
}
