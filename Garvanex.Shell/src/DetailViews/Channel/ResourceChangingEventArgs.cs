/*
 * Event data naming a resource about to change, with a settable Cancel flag for handlers.
 */
using System;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class ResourceChangingEventArgs : EventArgs
    {
        public ResourceChangingEventArgs()
        {
        }

        public IResource Resource { get; set; }

        public bool Cancel { get; set; }
    }
}
