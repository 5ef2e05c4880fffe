using System;
using CentralServer;

namespace Garvanex.Migration
{
    /// <summary>A resource about to be imported; handlers may still change it (its parent server...).</summary>
    public class ResourceEventArgs : EventArgs
    {
        public ResourceEventArgs(IResource resource)
        {
            Resource = resource;
        }

        public IResource Resource { get; private set; }
    }
}
