/*
 * Instance hub for three shell notifications: view changed, view change requested and refresh
 * requested. Each raiser copies the delegate into a local before its null check. This way, a
 * handler removed between the check and the call cannot cause a null invocation.
 */
using System;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell
{
    public class Events
    {
        public class ViewChangedEventArgs : EventArgs
        {
            public ViewChangedEventArgs(ViewType viewType, TableViewContext context)
            {
                ViewType = viewType;
                Context = context;
            }
            public ViewType ViewType { get; private set; }
            public TableViewContext Context { get; private set; }
        }
        public class ViewChangeRequestedEventArgs : EventArgs
        {
            /// <summary>
            /// Defaults to false. Handlers set it, and the raiser reads it after
            /// OnViewChangRequested returns; when several handlers run in turn, the last one to
            /// write wins.
            /// </summary>
            public bool IsViewChangeAllowed { get; set; }
        }

        public event EventHandler<ViewChangedEventArgs> ViewChanged;

        public void OnViewChanged(ViewChangedEventArgs e)
        {
            EventHandler<ViewChangedEventArgs> viewChanged = ViewChanged;
            if (viewChanged != null) viewChanged(this, e);
        }

        public event EventHandler<ViewChangeRequestedEventArgs> ViewChangRequested;

        public void OnViewChangRequested(ViewChangeRequestedEventArgs e)
        {
            EventHandler<ViewChangeRequestedEventArgs> viewChangRequested = ViewChangRequested;
            if (viewChangRequested != null) viewChangRequested(this, e);
        }

        public event EventHandler RefreshRequested;

        public void OnRefreshRequested()
        {
            EventHandler refreshRequested = RefreshRequested;
            if (refreshRequested != null) refreshRequested(this, EventArgs.Empty);
        }
    }
}
