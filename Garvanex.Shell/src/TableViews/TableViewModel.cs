/*
 * A generic table view model that loads rows into a binding list and then filters them. Rows are
 * fetched on a background task, one refresh at a time, and replace the list. Each row's visibility
 * is then set from the search text and the active filters. Per-filter counts and command texts are
 * rebuilt after each filter pass. Selection and the current row are kept as flags and a property
 * on the rows themselves. Every notification burst is wrapped in nested begin/end calls, so
 * listeners see one BeginUpdate and one EndUpdate per outermost operation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// T supplies the IsSelected and IsVisible flags that selection and filtering write directly
    /// onto each row, so all view state lives on the items.
    /// </summary>
    public abstract class TableViewModel<T> : CommandViewModel, ITableViewModel, ISearchable, ISelectItems, ICurrent where T : class, ITableItem
    {
        #region Fields

        private readonly ObservableCollection<UserAction> _actions;
        private readonly HardUiCommand _clearAllFiltersCommand;
        private readonly UserAction _clearSelectionCommand;
        private readonly ObservableCollection<TableFilter<T>> _filters;
        private readonly HardCommand _itemDefaultCommand;
        private readonly UiBindingList<T> _items;
        /// <summary>
        /// While locked, RefreshFilters returns immediately; this lets ClearAllFilters switch off
        /// many filters and refresh only once.
        /// </summary>
        private readonly SimpleMonitor _refreshMonitor;
        private T _current;
        private bool _isEnabled;
        /// <summary>
        /// Set by RefreshDataAsync after each load attempt and exposed through IsError.
        /// </summary>
        private volatile bool _isError;
        private string _searchString;
        /// <summary>
        /// Changed only through SelectedCount, which SetSelectedItems assigns.
        /// </summary>
        private int _seletedCount;
        /// <summary>
        /// Allows one holder, so overlapping RefreshDataAsync calls run one after another instead
        /// of resetting Items concurrently.
        /// </summary>
        private readonly SemaphoreSlim _refreshSemaphoreSlim;
        #endregion

        #region Constructors

        protected TableViewModel()
        {
            _actions = new NonResetableObservableCollection<UserAction>();
            _items = new UiBindingList<T>();
            _refreshMonitor = new SimpleMonitor();
            _refreshSemaphoreSlim = new SemaphoreSlim(1,1);

            _isEnabled = true;

            RegisterProperty<TableViewModel<T>, bool>(x => x.IsUpdating, false);

            _clearAllFiltersCommand = new HardUiCommand(ExecuteClearAllFiltersCommand,
                                                        CanExecuteClearAllFiltersCommand,
                                                        Resources.TableViewModel_ClearAllFilters_Text);

            // Its text is later replaced by the selected-count format whenever SelectedCount
            // changes.
            _clearSelectionCommand = new UserAction(ExecuteClearSelectionCommand,
                                                    CanExectuteClearSelectionCommand,
                                                    Resources.TableViewModel_ClearSelection_Text)
                                             {
                                                 ActionType = UserActionType.ClearSelection,
                                                 IsDefault = true
                                             };

            _itemDefaultCommand = new HardCommand(ExecuteNavigateToItemCommand,
                                                  CanExecuteNavigateToItemCommand);

            // The base constructor runs before derived ones, so clear-selection is always the
            // first entry in Actions.
            Actions.Add(_clearSelectionCommand);


            _filters = new NonResetableObservableCollection<TableFilter<T>>();
            // Subscribed before any filter exists, so every added filter gets its PropertyChanged
            // hook through FiltersCollectionChanged.
            _filters.CollectionChanged += FiltersCollectionChanged;

        }

        #endregion

        #region Properties

        public ObservableCollection<TableFilter<T>> Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// Assigned by RefreshFilters as the number of items whose IsVisible is true after search
        /// and filters.
        /// </summary>
        public int FilteredCount { get; protected set; }

        public int SelectedCount
        {
            get { return _seletedCount; }
            private set
            {
                if (SetProperty(ref _seletedCount, value))
                {
                    // Runs only when the value actually changes; the count is formatted with the
                    // invariant culture.
                    _clearSelectionCommand.Text = string.Format(Resources.TableViewModel_SelectedCount_Format,
                                                                _seletedCount.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        public ObservableCollection<UserAction> Actions
        {
            get { return _actions; }
        }

        public IUiCommand ClearAllFiltersCommand
        {
            get { return _clearAllFiltersCommand; }
        }

        public bool IsError
        {
            get { return _isError; }
        }

        public ICommand ItemDefaultCommand
        {
            get { return _itemDefaultCommand; }
        }

        public BindingList<T> Items
        {
            get { return _items; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty2(ref _isEnabled, value); }
        }

        #endregion

        #region ICurrent<T> Members

        public T Current
        {
            get { return _current; }
            set
            {
                // Assigning the same item again raises no command or CurrentChanged notifications.
                if(!SetProperty(ref _current, value))
                {
                    return;
                }

                // The command refresh and CurrentChanged are bracketed so listeners receive a
                // single BeginUpdate/EndUpdate pair.
                OnBeginUpdate();

                NotifyCommands();
                OnCurrentChanged();

                OnEndUpdate();
            }
        }

        object ICurrent.Current
        {
            get { return Current; }
            set { Current = (T) value; }
        }

        public event EventHandler CurrentChanged;

        IEnumerable ISelectItems.GetSelectedItems()
        {
            return GetSelectedItems();
        }

        public IEnumerable<T> GetSelectedItems()
        {
            return _items.Where(x => x.IsSelected);
        }

        /// <summary>
        /// Clears IsSelected on every row first, then flags the passed items. Null counts as an
        /// empty selection, and an entry that is not a T throws on the cast. SelectedCount is the
        /// number of passed entries, not a recount of the rows.
        /// </summary>
        public void SetSelectedItems(IEnumerable items)
        {
            foreach (var t in _items)
            {
                t.IsSelected = false;
            }

            var itemsLocal = (items ?? new List<T>()).Cast<T>().ToList();
            foreach (var item in itemsLocal)
            {
                item.IsSelected = true;
            }

            SelectedCount = itemsLocal.Count();

            OnBeginUpdate();

            OnSelectedItemsChanged();
            NotifyCommands();
            UpdateActions();

            OnEndUpdate();
        }


        public event EventHandler BeginUpdate;

        public event EventHandler EndUpdate;

        public event EventHandler SelectedItemsChanged;

        /// <summary>
        /// Loads data only while IsEnabled, but raises Activated in both cases, and only after any
        /// refresh has finished.
        /// </summary>
        public async void Activate()
        {
            if(IsEnabled)
            {
                await RefreshDataAsync();
            }

            OnActivated();
        }

        /// <summary>
        /// Only empties Items; search text, filters, FilteredCount and SelectedCount keep their
        /// values.
        /// </summary>
        public void Reset()
        {
            Items.Clear();
        }

        #endregion

        #region Protected Methods

        protected abstract IList<T> GetData();


        public virtual IList<string> GetPath()
        {
            return Context == null ? new List<string>() : Context.Path;
        }

        public TableViewContext Context { get; set; }


        #endregion

        #region Private Methods

        /// <summary>
        /// Keeps each filter's PropertyChanged subscription in step with the collection. Only
        /// single Add and Remove changes are handled; Replace, Move and Reset throw, so filters
        /// must be added and removed one by one.
        /// </summary>
        private void FiltersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch(e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var filter in e.NewItems.Cast<TableFilter<T>>())
                    {
                        filter.PropertyChanged += FilterPropertyChanged; 
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var filter in e.OldItems.Cast<TableFilter<T>>())
                    {
                        filter.PropertyChanged -= FilterPropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    throw new GarvanexException("Unsupported operation");
                default:
                    throw new ArgumentOutOfRangeException();
            }

        }

        private void FilterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsActive changes trigger a refresh, so the Text and IsEnabled writes in
            // UpdateFilters do not start another one.
            var isActiveName = ReflectionHelpers.GetPropertyName<TableFilter<T>, bool>(f => f.IsActive);

            if(e.PropertyName == isActiveName)
            {
                RefreshFilters();
            }
        }

        #endregion


        #region Search

        public void Search(string criteria)
        {
            SetSearchString(criteria, true);
        }

        /// <summary>
        /// With shouldRefresh false, the text is only stored and takes effect at the next
        /// RefreshFilters, for example after the next data load.
        /// </summary>
        public void SetSearchString(string search, bool shouldRefresh)
        {
            _searchString = search;
            if(shouldRefresh)
            {
                RefreshFilters();
            }
        }

        #endregion

        #region Protected Virtual Methods and Event HAndlers

        protected virtual bool CanExecuteNavigateToItemCommand(object item)
        {
            return false;
        }

        protected virtual void ExecuteNavigateToItemCommand(object item)
        {
        }

        /// <summary>
        /// Returns true when data loaded. If GetData returns null, the error flag is set and the
        /// previous Items are kept. If it throws, the message is shown, Items is emptied and the
        /// error flag is set. In all three cases OnData and the filter pass still run.
        /// </summary>
        protected async Task<bool> RefreshDataAsync()
        {
            await _refreshSemaphoreSlim.WaitAsync();
            try
            {
                IsUpdating = true;
                UpdateState();

                try
                {
                    // GetData and SortData run on a thread-pool task; the code after the await
                    // resumes in the caller's context.
                    var data = await GetDataCore();
                    if (data == null)
                    {
                        _isError = true;
                    }
                    else
                    {
                        _items.Reset(data);
                        _isError = false;
                    }
                }
                catch (Exception e)
                {
                    DialogUtils.ShowError(e.Message);
                    _items.Clear();
                    _isError = true;
                }

                OnData();

                RefreshFilters();

                IsUpdating = false;
                UpdateState();

                return !_isError;
            }
            finally
            {
                // Released in finally, so a failure in OnData or RefreshFilters does not block
                // later refreshes, though IsUpdating then stays true.
                _refreshSemaphoreSlim.Release();
            }
        }

        protected virtual void OnData()
        {
        }



        public event EventHandler Activated;

        protected virtual void OnActivated()
        {
            var handler = Activated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Update()
        {
            OnBeginUpdate();

            UpdateFilters();
            UpdateActions();

            OnEndUpdate();
        }

        #endregion

        #region ClearSelection Command

        protected bool CanExectuteClearSelectionCommand()
        {
            return SelectedCount > 0;
        }

        private void ExecuteClearSelectionCommand()
        {
            SetSelectedItems(null);
        }
        #endregion

        #region Filtering

        public event EventHandler<SearchingEventArgs> Searching;

        private void ProcessFilters()
        {
            // Null, empty or whitespace-only text means no search, so every row starts visible.
            var hasSearchString = !string.IsNullOrWhiteSpace(_searchString);
            var searchTokens = new string[0];

            IList<Func<object, string>>
                searchDelegates = null;

            if (hasSearchString)
            {
                // Splits on single spaces, so repeated spaces give empty tokens: "a  b" yields
                // "a", "" and "b".
                searchTokens = _searchString.Trim().Split(' ');
                var searchArgs = new SearchingEventArgs();
                // Subscribers fill SearchDelegates with functions that return the searchable
                // strings of a row; with no subscriber the values passed on are null.
                OnSearching(searchArgs);

                searchDelegates = searchArgs.SearchDelegates;
            }

            foreach (var item in Items)
            {
                var isVisible = true;

                if (hasSearchString)
                {
                    // Each delegate is applied to the row, producing one string per delegate in
                    // delegate order.
                    var values = searchDelegates == null
                                     ? null
                                     : searchDelegates.Select(x => x(item)).ToList();
                    
                    isVisible = SearchHelpers.GetIsVisibleAll(values, searchTokens);
                }

                if (isVisible)
                {
                    // Active filters are combined with AND; the first filter that rejects a row
                    // stops the loop.
                    foreach(var filter in Filters.Where(x => x.IsActive))
                    {
                        isVisible = filter.GetIsItemVisible(item);
                        if(!isVisible)
                        {
                            break;
                        }
                    }
                }

                // Written for every row on each pass, so rows hidden earlier become visible again
                // when the criteria loosen.
                item.IsVisible = isVisible;
            }
        }

        protected virtual void OnSearching(SearchingEventArgs e)
        {
            var handler = Searching;
            if(handler!=null)
            {
                handler(this,e);
            }
        }
        #endregion

        #region UseCases

        /// <summary>
        /// Does nothing while the refresh monitor is locked. Otherwise it recomputes visibility,
        /// FilteredCount and filter texts, and then notifies the clear-all command and
        /// FilterChanged listeners inside one update bracket.
        /// </summary>
        private void RefreshFilters()
        {
            if(_refreshMonitor.IsBusy)
            {
                return;
            }

            OnBeginUpdate();

            ProcessFilters();

            FilteredCount = Items.Count(x => x.IsVisible);

            UpdateFilters();

            // The clear-all command's text shows how many rows are currently visible.
            _clearAllFiltersCommand.Text = string.Format(Resources.TableViewModel_RefreshFilters_Text_Format,
                                                         FilteredCount);

            _clearAllFiltersCommand.RaiseCanExecuteChanged();

            OnFilterChanged();
            OnEndUpdate();
        }

        protected void UpdateFilters()
        {
            foreach (var filter in Filters)
            {
                // Counts only rows that remain visible after all filters, so each filter's number
                // reflects the current combined result, not the whole list.
                var itemsCount = Items.Count(x => x.IsVisible && filter.GetIsItemCounted(x));
                var text = filter.ComposeText(itemsCount);

                filter.Text = text;
                // A filter with no matching visible rows is disabled, for example a filter
                // counting 0 of 10 visible rows.
                filter.IsEnabled = itemsCount > 0;
            }
        }

        public event EventHandler FilterChanged;

        protected virtual void OnFilterChanged()
        {
            var handler = FilterChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
        #endregion

        #region ClearAllFilters Command
        private void ExecuteClearAllFiltersCommand()
        {
            // Deactivating each filter would normally refresh on every IsActive change; the lock
            // suppresses those calls, and one refresh follows after release.
            using (_refreshMonitor.Lock())
            {
                foreach (var filter in Filters)
                {
                    filter.IsActive = false;
                }
            }

            RefreshFilters();
        }

        private bool CanExecuteClearAllFiltersCommand()
        {
            // Enabled only while at least one filter is active.
            return Filters.Any(filter => filter.IsActive);
        }

        #endregion

        /// <summary>
        /// gets or sets a value that reflects an updating process or state
        /// </summary>
        public bool IsUpdating { get; private set; }

        [NotifyPropertyChanged(false)]
        public string Notification { get; protected set; }

        [NotifyPropertyChanged(false)]
        public bool SupportsNotification { get; protected set; }

        /// <summary>
        /// Wraps the abstract loader and the sort hook in one background task, so both run off the
        /// calling thread.
        /// </summary>
        private async Task<IList<T>> GetDataCore()
        {
            return await Task.Factory.StartNew(() =>
                {
                    var list = GetData();
                    SortData(ref list);
                    return list;
                });
        }

        /// <summary>
        /// Runs on the background task; an override may sort in place or replace the list through
        /// the ref parameter.
        /// </summary>
        protected virtual void SortData(ref IList<T> data) { }

        /// <summary>
        /// Asks each non-null action to re-evaluate whether it can execute, inside its own update
        /// bracket.
        /// </summary>
        private void UpdateActions()
        {
            OnBeginUpdate();

            foreach(var command in Actions)
            {
                if(command!=null)
                {
                    command.RaiseCanExecuteChanged();
                }
            }

            OnEndUpdate();
        }

        protected virtual void OnCurrentChanged()
        {
            var handler = CurrentChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void OnSelectedItemsChanged()
        {
            var handler = SelectedItemsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #region Update Logic

        /// <summary>
        /// Nesting depth of OnBeginUpdate/OnEndUpdate calls; every begin must be matched by an end.
        /// </summary>
        private int _updateCounter = 0;

        /// <summary>
        /// Only the outermost call raises BeginUpdate. For example, SetSelectedItems takes the
        /// counter to 1 and raises it; UpdateActions inside then goes to 2 and stays silent.
        /// </summary>
        protected void OnBeginUpdate()
        {
            if (++_updateCounter != 1)
            {
                return;
            }

            var handler = BeginUpdate;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only the call that brings the counter back to 0 raises EndUpdate, so nested brackets
        /// produce a single EndUpdate.
        /// </summary>
        protected void OnEndUpdate()
        {
            if (--_updateCounter != 0)
            {
                return;
            }

            var handler = EndUpdate;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
