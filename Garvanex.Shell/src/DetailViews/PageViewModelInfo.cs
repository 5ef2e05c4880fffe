/*
 * Describes one page of a detail view: its page type, its view model, and enabled and visible
 * flags that Update recomputes from optional delegates. PageViewModelInfos keys these by page
 * type, and its Add(PageViewType) builds the entry from the type alone.
 */
using System;
using System.Collections.Generic;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Properties;
using Garvanex.Views;

// ReSharper disable once CheckNamespace
namespace Garvanex.Shell.Views.DetailViews
{
    public class PageViewModelInfo : PropertyChangedNotifier
    {
        /// <summary>
        /// Both flags start true, so a page is shown and enabled before Update first runs.
        /// </summary>
        private bool _isEnabled = true;
        private bool _isVisible = true;

        public PageViewModelInfo(PageViewType resourceViewType)
        {
            PageViewType = resourceViewType;
        }

        public PageViewType PageViewType { get; private set; }

        public Func<bool> IsEnabledDelegate { get; set; }
        public Func<bool> IsVisibleDelegate { get; set; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            [UsedImplicitly] set { SetProperty(ref _isEnabled, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            [UsedImplicitly] set { SetProperty(ref _isVisible, value); }
        }

        public object ViewModel { get; set; }

        /// <summary>
        /// A missing delegate counts as true; each result goes through the notifying setters.
        /// </summary>
        public void Update()
        {
            IsEnabled = IsEnabledDelegate == null || IsEnabledDelegate();
            IsVisible = IsVisibleDelegate == null || IsVisibleDelegate();
        }
    }

    public class PageViewModelInfos : Dictionary<PageViewType, PageViewModelInfo>
    {
        public void Add(PageViewType pageViewType)
        {
            // Dictionary.Add throws ArgumentException if the page type is already present.
            Add(pageViewType, new PageViewModelInfo(pageViewType));
        }
    }
}
