/*
 * Event data that pairs a page view type with the view model that goes with it.
 */
using System;

namespace Garvanex.Shell.Views.DetailViews
{
    public class PageViewChangedEventArgs : EventArgs
    {
        public PageViewType PageViewType { get; set; }
        public object ViewModel { get; set; }
    }
}
