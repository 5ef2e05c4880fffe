// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// a server's offer of a newer client.
using System;

namespace Quanelin
{
    public class ClientUpgradeOfferingEventArgs : EventArgs
    {
    }
}
