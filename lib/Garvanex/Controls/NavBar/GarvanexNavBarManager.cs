/*
 * Keeps a DevExpress navigation bar as a view of two observable collections. Any change to the
 * collections, or a property change on a model in them, rebuilds every group and entry from
 * scratch. While binding is suspended, a dirty flag defers that rebuild to the last ResumeBind.
 * Each built group and entry keeps its model in Tag, which is how a selected model is found again
 * as a link and how a clicked link maps back to its model. Code sets SelectedItem directly, while
 * a user's click first goes through SelectedItemChanging.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraNavBar;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// Fills a navigation bar from view models (NavigationGroups, NavigationItems) and keeps it in step with them, and
    /// keeps which entry is selected (SelectedItem, and its Value). A click on an entry asks SelectedItemChanging first;
    /// a handler may cancel the change. Between SuspendBind and ResumeBind the bar is not rebuilt.
    /// </summary>
    public class GarvanexNavBarManager : INotifyPropertyChanged
    {
        private readonly NavBarControl _navBar;
        private INavBarItem _selectedItem;
        private int _suspendCount;
        private bool _isDirty;
        /// <summary>
        /// Set while ShowSelection moves the bar's selected link, so that any LinkClicked raised
        /// meanwhile is ignored instead of being treated as a user's click.
        /// </summary>
        private bool _updatingSelection;

        public GarvanexNavBarManager(NavBarControl navBar)
        {
            _navBar = navBar;
            NavigationGroups = new ObservableCollection<INavBarGroup>();
            NavigationItems = new ObservableCollection<INavBarItem>();
            NavigationGroups.CollectionChanged += Collection_CollectionChanged;
            NavigationItems.CollectionChanged += Collection_CollectionChanged;
            _navBar.LinkClicked += NavBar_LinkClicked;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<NavBarItemChangingEventArgs> SelectedItemChanging;

        public NavBarControl NavBar
        {
            get { return _navBar; }
        }

        public ObservableCollection<INavBarGroup> NavigationGroups { get; private set; }

        public ObservableCollection<INavBarItem> NavigationItems { get; private set; }

        /// <summary>Whether the groups are listed as buttons at the bottom of the bar (navigation pane footer).</summary>
        public bool ShowGroupsInFooter { get; set; }

        /// <summary>The selected entry (null: none). Setting it from code does not ask SelectedItemChanging.</summary>
        public INavBarItem SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (ReferenceEquals(_selectedItem, value)) return;
                _selectedItem = value;
                ShowSelection();
                OnPropertyChanged("SelectedItem");
                OnPropertyChanged("Value");
            }
        }

        /// <summary>The Value of the selected entry; setting it selects the entry with that value.</summary>
        public object Value
        {
            get { return _selectedItem != null ? _selectedItem.Value : null; }
            set
            {
                // Uses Equals, so two equal boxed values such as ints match; a value that no entry
                // holds clears the selection.
                if (Equals(Value, value)) return;
                SelectedItem = NavigationItems.FirstOrDefault(x => Equals(x.Value, value));
            }
        }

        public void SuspendBind()
        {
            _suspendCount++;
        }

        /// <summary>Ends a SuspendBind; with rebind the bar is built again from the view models.</summary>
        public void ResumeBind(bool rebind)
        {
            // The count never drops below zero, so an extra ResumeBind does no harm. With nested
            // suspends only the last resume rebuilds, and it does so only if rebind was asked for
            // or a change arrived in the meantime.
            if (_suspendCount > 0) _suspendCount--;
            if (_suspendCount == 0 && (rebind || _isDirty)) Rebuild();
        }

        private void Collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Subscribing to each model lets a change of its text, image, visibility or
            // notification rebuild the bar.
            if (e.OldItems != null)
                foreach (INotifyPropertyChanged item in e.OldItems) item.PropertyChanged -= Model_PropertyChanged;
            if (e.NewItems != null)
                foreach (INotifyPropertyChanged item in e.NewItems) item.PropertyChanged += Model_PropertyChanged;
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Clear gives no old items: subscriptions of removed models are dropped at rebuild time by checks below.
            }
            // A selected entry that was removed from the list is deselected before the rebuild,
            // which raises the SelectedItem and Value changes.
            if (_selectedItem != null && !NavigationItems.Contains(_selectedItem)) SelectedItem = null;
            RebuildOrMark();
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Stops models whose handlers stayed attached after a Clear from rebuilding the bar.
            if (!NavigationItems.Contains(sender as INavBarItem) && !NavigationGroups.Contains(sender as INavBarGroup)) return;
            RebuildOrMark();
        }

        private void RebuildOrMark()
        {
            if (_suspendCount > 0)
            {
                _isDirty = true;
                return;
            }
            Rebuild();
        }

        private void Rebuild()
        {
            _isDirty = false;
            // BeginUpdate and EndUpdate bracket the clear and refill so the bar repaints once, and
            // the finally block runs EndUpdate even if reading a model throws.
            _navBar.BeginUpdate();
            try
            {
                _navBar.Groups.Clear();
                _navBar.Items.Clear();
                foreach (var groupModel in NavigationGroups)
                {
                    var group = new NavBarGroup(groupModel.Text ?? string.Empty)
                    {
                        SmallImage = groupModel.Image,
                        Visible = groupModel.IsVisible,
                        Tag = groupModel,
                        Expanded = true
                    };
                    _navBar.Groups.Add(group);
                }

                foreach (var itemModel in NavigationItems)
                {
                    // An entry whose group model has no built group goes into the first group;
                    // with no groups at all, it is added to Items but shown in none.
                    var group = _navBar.Groups.FirstOrDefault(x => ReferenceEquals(x.Tag, itemModel.Group))
                                ?? _navBar.Groups.FirstOrDefault();
                    var item = new NavBarItem(GetCaption(itemModel))
                    {
                        SmallImage = itemModel.Image,
                        Enabled = itemModel.IsEnabled,
                        Visible = itemModel.IsVisible,
                        Tag = itemModel
                    };
                    _navBar.Items.Add(item);
                    if (group != null) group.ItemLinks.Add(item);
                }

                // When no group is active, the first visible one is chosen; the ShowSelection call
                // afterwards may switch to the selected entry's group.
                if (_navBar.ActiveGroup == null) _navBar.ActiveGroup = _navBar.Groups.FirstOrDefault(x => x.Visible);
            }
            finally
            {
                _navBar.EndUpdate();
            }
            ShowSelection();
        }

        private static string GetCaption(INavBarItem item)
        {
            var text = item.Text ?? string.Empty;
            // For example, text "Inbox" with notification "3" shown reads "Inbox (3)"; an empty
            // notification leaves the plain text.
            return item.IsNotificationVisible && !string.IsNullOrEmpty(item.Notification)
                ? text + " (" + item.Notification + ")"
                : text;
        }

        private void ShowSelection()
        {
            _updatingSelection = true;
            try
            {
                NavBarItemLink selected = null;
                foreach (var group in _navBar.Groups)
                {
                    foreach (var link in group.ItemLinks)
                    {
                        // Links are matched to the selected model through the Tag set in Rebuild;
                        // with no selection or no match, the bar's selected link is cleared.
                        if (ReferenceEquals(link.Item.Tag, _selectedItem)) selected = link;
                    }
                }
                _navBar.SelectedLink = selected;
                if (selected != null && selected.Group != null) _navBar.ActiveGroup = selected.Group;
            }
            finally
            {
                _updatingSelection = false;
            }
        }

        private void NavBar_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (_updatingSelection || e.Link == null) return;
            var item = e.Link.Item.Tag as INavBarItem;
            // A click on a link without a model, on a disabled entry or on the entry already
            // selected changes nothing, but the bar's highlight goes back to the current
            // selection.
            if (item == null || !item.IsEnabled || ReferenceEquals(item, _selectedItem))
            {
                ShowSelection();
                return;
            }

            // The arguments carry the current and the clicked entry; if a handler cancels, the old
            // link is shown again and no property change is raised.
            var args = new NavBarItemChangingEventArgs(_selectedItem, item);
            var handler = SelectedItemChanging;
            if (handler != null) handler(this, args);
            if (args.Cancel)
            {
                ShowSelection();
                return;
            }
            SelectedItem = item;
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
