using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// The view model of a grid: its rows, the current (focused) row and the selected rows, a search over the
    /// texts the view shows, and the check of the rows. Setting Current raises CurrentChanged; a row removed
    /// from Items stops being current and selected.
    /// </summary>
    public class GridViewModel<T> : ChangeableViewModel, ICurrent, ISelectItems, ISearchable, ISearching, IItemList, IValidatableGridViewModel
    {
        private T _current;
        private List<T> _selectedItems = new List<T>();
        private string[] _searchWords = new string[0];
        private IList<Func<object, string>> _searchDelegates = new List<Func<object, string>>();

        /// <param name="items">The rows; null for a new empty list.</param>
        public GridViewModel(BindingList<T> items)
        {
            Items = items ?? new BindingList<T>();
            ItemsSource = new System.Windows.Forms.BindingSource(Items, null);
            Items.ListChanged += Items_ListChanged;
        }

        public BindingList<T> Items { get; private set; }

        /// <summary>The list the grid shows: the rows, through a binding source.</summary>
        public System.Windows.Forms.BindingSource ItemsSource { get; private set; }

        public virtual T Current
        {
            get { return _current; }
            set
            {
                if (ReferenceEquals(_current, value)) return;
                _current = value;
                OnPropertyChanged("Current");
                OnCurrentChanged();
                UpdateState();
            }
        }

        public event EventHandler CurrentChanged;

        public event EventHandler SelectedItemsChanged;

        /// <summary>Asks the view for the texts the search runs over.</summary>
        public event EventHandler<SearchingEventArgs> Searching;

        /// <summary>The rows' visibility or values changed: the view redraws.</summary>
        public event EventHandler Refreshed;

        /// <summary>The grid holds invalid rows and should show them.</summary>
        public event EventHandler GridError;

        public override bool IsValid
        {
            get { return GetIsValid(); }
        }

        public IList<T> GetSelectedItems()
        {
            return _selectedItems.ToList();
        }

        /// <param name="items">null for none.</param>
        public void SetSelectedItems(IEnumerable<T> items)
        {
            var selected = items == null ? new List<T>() : items.Where(x => Items.Contains(x)).ToList();
            if (selected.SequenceEqual(_selectedItems)) return;
            _selectedItems = selected;
            OnSelectedItemsChanged();
        }

        /// <summary>Keeps the rows whose shown texts hold every word of the criteria.</summary>
        public void Search(string criteria)
        {
            _searchWords = (criteria ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var args = new SearchingEventArgs();
            var handler = Searching;
            if (handler != null) handler(this, args);
            _searchDelegates = args.SearchDelegates ?? new List<Func<object, string>>();
            Refresh();
        }

        /// <summary>Whether the row at this index of Items is shown.</summary>
        public bool GetIsItemVisible(int index)
        {
            return index >= 0 && index < Items.Count && GetIsItemVisible(Items[index]);
        }

        public override bool Validate()
        {
            var isValid = base.Validate();
            return GetIsValid() && isValid;
        }

        public void ActivateError()
        {
            var handler = GridError;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void Refresh()
        {
            OnRefreshed();
            var handler = Refreshed;
            if (handler != null) handler(this, EventArgs.Empty);
            UpdateState();
        }

        /// <summary>Whether the row passes the search.</summary>
        protected virtual bool GetIsItemVisible(T item)
        {
            if (_searchWords.Length == 0 || _searchDelegates.Count == 0)
                return true;
            var texts = _searchDelegates.Select(x => x(item) ?? string.Empty).ToList();
            return _searchWords.All(word => texts.Any(text => text.IndexOf(word, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        /// <summary>Whether every row is valid (rows that check themselves are asked).</summary>
        protected virtual bool GetIsValid()
        {
            return Items.OfType<IValidatableGridItem>().All(x => x.IsValid);
        }

        protected virtual void OnRefreshed()
        {
        }

        protected virtual void OnCurrentChanged()
        {
            var handler = CurrentChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected virtual void OnSelectedItemsChanged()
        {
            var handler = SelectedItemsChanged;
            if (handler != null) handler(this, EventArgs.Empty);
            UpdateState();
        }

        object ICurrent.Current
        {
            get { return Current; }
            set { Current = value is T ? (T)value : default(T); }
        }

        IList IItemList.Items
        {
            get { return Items; }
        }

        IEnumerable ISelectItems.GetSelectedItems()
        {
            return GetSelectedItems();
        }

        void ISelectItems.SetSelectedItems(IEnumerable items)
        {
            SetSelectedItems(items == null ? null : items.OfType<T>());
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_current != null && !Items.Contains(_current))
                Current = default(T);
            if (_selectedItems.Any(x => !Items.Contains(x)))
            {
                _selectedItems = _selectedItems.Where(x => Items.Contains(x)).ToList();
                OnSelectedItemsChanged();
            }
            // Rows refilled in place (a timed refresh) may change what the commands allow.
            else if (e.ListChangedType == ListChangedType.Reset)
                UpdateState();
        }
    }
}
