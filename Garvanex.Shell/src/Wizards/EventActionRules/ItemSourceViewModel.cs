/*
 * Keeps a sorted, searchable list of table rows with a focused row, a selection count and a
 * clear-selection command. Every list change is forwarded through ListChanged and then re-filters
 * the affected rows. Each filter pass raises Searching so that subscribers can supply key
 * delegates. Selection lives in each row's IsSelected flag, and clearing it is left to a
 * ClearSelection listener.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using ICommand = Garvanex.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class ItemSourceViewModel<T> : CommandViewModel, ISearchable, ISelectItems, IItemList, ICurrent, ISearching
        where T : class, ITableItem
    {
        private readonly HardUiCommand _clearSelectionCommand;
        private readonly UiBindingList<T> _items = new UiBindingList<T>();
        private T _current;

        private string _search;
        private int _seletedCount;

        public ItemSourceViewModel()
        {
            _clearSelectionCommand = new HardUiCommand(ExecuteClearSelectionCommand, CanExectuteClearSelectionCommand);
            _items.ListChanged += _items_ListChanged;
        }

        public int SelectedCount
        {
            get { return _seletedCount; }
            set
            {
                if (_seletedCount == value)
                    return;

                _seletedCount = value;
                OnPropertyChanged(() => SelectedCount);

                // Refreshes the clear-selection label with the count formatted in invariant
                // culture, so 3 becomes "3" in the resource format; an unchanged value returns
                // early and skips this.
                _clearSelectionCommand.Text = string.Format(
                    Resources.ItemSourceViewModel_SelectedCount_Text_Format,
                    _seletedCount.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public BindingList<T> Items
        {
            get { return _items; }
        }

        public T Current
        {
            get { return _current; }
            set
            {
                // CurrentChanged is raised only when SetProperty2 reports that the value changed.
                if (!SetProperty2(ref _current, value, "Current"))
                    return;

                OnFocusedItemChanged();
            }
        }

        #region -- ICurrent --

        object ICurrent.Current
        {
            get { return Current; }
            set { Current = (T)value; }
        }

        public event EventHandler CurrentChanged;

        #endregion -- ICurrent  --

        #region -- IItemList implementation --

        IList IItemList.Items
        {
            get { return _items; }
        }

        #endregion

        #region -- ISearchable implementation --

        public void Search(string criteria)
        {
            _search = criteria;
            // Resetting bindings raises a Reset list change, which makes _items_ListChanged
            // re-filter every row against the new text.
            _items.ResetBindings();
        }

        public event EventHandler<SearchingEventArgs> Searching;


        #endregion -- ISearchable implementation --

        #region  -- ISelecteditems members --

        IEnumerable ISelectItems.GetSelectedItems()
        {
            return GetSelectedItems();
        }

        void ISelectItems.SetSelectedItems(IEnumerable items)
        {
            // A null sequence stays null and clears the selection; any element not of type T makes
            // Cast throw when ToList enumerates it.
            SetSelectedItems(items == null ? null : items.Cast<T>().ToList());
        }

        public event EventHandler SelectedItemsChanged;

        #endregion -- ISelecteditems members --

        private void _items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Listeners hear the change before visibility is recomputed. Deletions and moves need
            // no filtering and fall through the switch.
            OnListChanged(e);

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                case ListChangedType.ItemAdded:
                    ProcessSearch(_items[e.NewIndex]);
                    break;
                case ListChangedType.Reset:
                    foreach (var item in _items)
                    {
                        ProcessSearch(item);
                    }
                    break;
            }
        }

        public event EventHandler<ListChangedEventArgs> ListChanged;

        public IEnumerable<T> GetSelectedItems()
        {
            return _items.Where(x => x.IsSelected);
        }

        public void SetSelectedItems(IEnumerable<T> items)
        {
            // Every row is unflagged first, working over a copied list, and then the passed rows
            // are flagged.
            _items.ToList().ForEach(x => x.IsSelected = false);

            var list = (items ?? Enumerable.Empty<T>()).ToList();
            foreach (var item in list)
            {
                item.IsSelected = true;
            }

            // The count is taken from the passed sequence, so null gives 0 and a row passed twice
            // counts twice.
            SelectedCount = list.Count;
            OnSelectedItemsChanged();

            NotifyCommands();
        }

        #region -- Search Helpers --

        private void ProcessSearch(T item)
        {
            if (string.IsNullOrWhiteSpace(_search))
            {
                item.IsVisible = true;
                return;
            }

            // Splitting on single spaces means "ab  cd" yields "ab", an empty token and "cd".
            var searchTokens = _search
                .Trim()
                .Split(new[] { ' ' });

            var e = new SearchingEventArgs();
            // A fresh args object is raised for each row, so Searching handlers run once per row
            // on every filter pass. With no delegates the keys are null, and SearchHelpers decides
            // visibility alone.
            OnSearching(e);

            var keys = e.SearchDelegates == null
                           ? null
                           : e.SearchDelegates.Select(x => x(item)).ToList();

            item.IsVisible = SearchHelpers.GetIsVisibleAll(keys, searchTokens);
        }

        protected virtual void OnSearching(SearchingEventArgs e)
        {
            var handler = Searching;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion -- Search Helpers --

        public void SetItems(IEnumerable<T> items)
        {
            var list = items.ToList();
            // Sorting uses the rows' default comparer before a single Reset replaces the contents;
            // a null sequence throws ArgumentNullException in ToList.
            list.Sort();

            _items.Reset(list);
        }

        public virtual void AddItems(IEnumerable<T> items)
        {
            // Adding rebuilds and re-sorts the whole list through SetItems, so listeners see one
            // Reset rather than per-row additions, and duplicates are kept.
            var list = _items.ToList();
            list.AddRange(items.ToList());

            SetItems(list);
        }

        public virtual void RemoveItems(IList<T> items)
        {
            // Removals happen inside the scope returned by SuspendListChangedEvents, and
            // SelectedItemsChanged is raised before that scope ends.
            using (_items.SuspendListChangedEvents())
            {
                foreach (var item in items)
                {
                    _items.Remove(item);
                }

                OnSelectedItemsChanged();
            }
        }

        #region -- ClearSelection Command --


        protected virtual bool CanExectuteClearSelectionCommand()
        {
            return SelectedCount > 0;
        }

        private void ExecuteClearSelectionCommand()
        {
            // Changes no selection itself; a ClearSelection subscriber has to clear the rows.
            RequestClearSelection();
        }

        public event EventHandler ClearSelection;

        private void RequestClearSelection()
        {
            var handler = ClearSelection;
            if (handler != null)
                handler(this, new EventArgs());
        }


        #endregion -- Standard Commands --

        #region -- Event raisers --

        protected virtual void OnFocusedItemChanged()
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a NullReferenceException; the other raisers do the same.
            var handler = CurrentChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected virtual void OnSelectedItemsChanged()
        {
            var handler = SelectedItemsChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            var handler = ListChanged;
            if (handler != null)
                handler(this, e);
        }

        #endregion
    }
}
