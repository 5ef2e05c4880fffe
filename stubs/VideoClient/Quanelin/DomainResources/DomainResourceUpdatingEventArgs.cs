// Stands in for the native video engine (client domain, channels, view-port renderers), which cannot be had here:
// the report that a domain's resources (channels...) changed.
using System;

namespace Quanelin.DomainResources
{
    public class DomainResourceUpdatingEventArgs : EventArgs
    {
    }
}
