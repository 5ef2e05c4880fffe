using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// The contents of a multi-page dialog: navigation groups and items, one page per item (Items[i] opens
    /// Pages[i]), the active item, and the load/save/apply of every page. The pages' changes and validation count
    /// as the dialog's.
    /// </summary>
    public class MultiPageViewModel : ChangeableViewModel
    {
        private readonly ObservableCollection<PageViewModel> _pages = new ObservableCollection<PageViewModel>();
        private int _activeItemIndex;

        public MultiPageViewModel()
        {
            Groups = new List<NavBarGroupViewModel>();
            Items = new List<NavBarItemViewModel>();
            _pages.CollectionChanged += (s, e) =>
            {
                if (e.NewItems == null) return;
                foreach (PageViewModel page in e.NewItems)
                {
                    var added = page;
                    RegisterSubModel(() => added);
                }
            };
        }

        public IList<NavBarGroupViewModel> Groups { get; private set; }

        public IList<NavBarItemViewModel> Items { get; private set; }

        public IList<PageViewModel> Pages
        {
            get { return _pages; }
        }

        public int ActiveItemIndex
        {
            get { return _activeItemIndex; }
            set { SetProperty(ref _activeItemIndex, value, "ActiveItemIndex"); }
        }

        public PageViewModel ActivePage
        {
            get { return _activeItemIndex >= 0 && _activeItemIndex < _pages.Count ? _pages[_activeItemIndex] : null; }
        }

        /// <summary>Raised when Load starts, before the pages load (the dialog reads its data here).</summary>
        public event EventHandler Loading;

        /// <summary>Reads every page, then takes the state as unchanged.</summary>
        public virtual void Load()
        {
            var loading = Loading;
            if (loading != null) loading(this, EventArgs.Empty);
            foreach (var page in _pages.ToList())
                page.Load();
            ResetChanges();
            UpdateState();
        }

        /// <summary>Writes every page's values back.</summary>
        public virtual void Save()
        {
            foreach (var page in _pages.ToList())
                page.Save();
        }

        /// <summary>Applies the saved values (to the server...). False keeps the dialog open.</summary>
        public virtual bool Apply()
        {
            return true;
        }

        /// <summary>The dialog is left without applying.</summary>
        public virtual void Cancel()
        {
        }

        /// <summary>Asked when the dialog closes (accepted or not); false keeps it open.</summary>
        public virtual bool Closing(bool isAccepted)
        {
            return true;
        }

        public override void RaiseValidationError()
        {
            base.RaiseValidationError();
            // The first page with errors is shown.
            var invalid = _pages.FirstOrDefault(x => !x.IsValid);
            if (invalid != null)
            {
                ActiveItemIndex = _pages.IndexOf(invalid);
                invalid.RaiseValidationError();
            }
        }
    }
}
