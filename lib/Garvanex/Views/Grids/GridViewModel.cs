using System;
using System.ComponentModel;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// The view model of a grid: its rows and the current (focused) row. Setting Current raises
    /// CurrentChanged; a row removed from Items stops being current.
    /// </summary>
    public class GridViewModel<T> : ChangeableViewModel where T : class
    {
        private T _current;

        public GridViewModel(BindingList<T> items)
        {
            if (items == null) throw new ArgumentNullException("items");
            Items = items;
            Items.ListChanged += Items_ListChanged;
        }

        public BindingList<T> Items { get; private set; }

        public T Current
        {
            get { return _current; }
            set
            {
                if (ReferenceEquals(_current, value)) return;
                _current = value;
                OnPropertyChanged("Current");
                OnCurrentChanged();
            }
        }

        public event EventHandler CurrentChanged;

        protected virtual void OnCurrentChanged()
        {
            var handler = CurrentChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_current != null && !Items.Contains(_current))
                Current = null;
        }
    }
}
