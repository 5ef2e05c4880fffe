/*
 * Keeps a list of resource table items in a BindingSource and tracks one selected item, raising
 * CurrentChanged only when the selection actually changes. The untyped ICurrent view reads and
 * writes the same selection, casting incoming values to T.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    public class ListViewModel<T> : ViewModel, IListViewModel, ICurrent where T : IResourceTableItem
    {
        #region Fields

        private T _current;
        private EventHandler _currentChanged;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// A null argument gets a fresh empty BindingList, so ItemsSource never wraps null; the
        /// null data member binds the BindingSource to the list itself.
        /// </summary>
        public ListViewModel(BindingList<T> itemsSource = null)
        {
            if (itemsSource == null)
            {
                itemsSource = new BindingList<T>();
            }

            ItemsSource = new BindingSource(itemsSource, null);
        }

        #endregion Constructors

        #region Properties

        public T Current
        {
            get
            {
                return _current;
            }
            set
            {
                // OnCurrentChanged runs only when SetField reports a change, so assigning the same
                // item again raises no event.
                if (PropertyChangedNotifier.SetField(ref _current, value))
                {
                    OnCurrentChanged();
                }
            }
        }

        object ICurrent.Current
        {
            get { return Current; }
            // A value that is not a T makes the cast throw InvalidCastException.
            set { Current = (T)value; }
        }

        #endregion Properties

        #region Events

        public event EventHandler CurrentChanged
        {
            add { _currentChanged += value; }
            remove { _currentChanged -= value; }
        }

        #endregion Events

        #region Properties

        public BindingSource ItemsSource
        { get; private set; }

        #endregion Properties

        #region Methods

        protected virtual void OnCurrentChanged()
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // handler list, even if a subscriber detaches in between.
            var handler = _currentChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Methods
    }
}
