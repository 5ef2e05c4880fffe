using System;
using CentralServer;

namespace Garvanex.Migration
{
    /// <summary>A resource about to be created by a migration; handlers may still change it.</summary>
    public class ResourceEventArgs : EventArgs
    {
        public ResourceEventArgs(IResource resource)
        {
            Resource = resource;
        }

        public IResource Resource { get; private set; }
    }
}
