using Garvanex.Controls.NavBar;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views
{
    /// <summary>
    /// One page of a multi-page dialog: the navigation item that opens it, and the load/save of its values. Its
    /// validation rules and changes count in its dialog's.
    /// </summary>
    public class PageViewModel : ChangeableViewModel
    {
        private NavBarItemViewModel _navBarItem;

        public NavBarItemViewModel NavBarItem
        {
            get { return _navBarItem; }
            set { SetProperty(ref _navBarItem, value, "NavBarItem"); }
        }

        /// <summary>Reads the page's values (the dialog's Load calls every page).</summary>
        public virtual void Load()
        {
        }

        /// <summary>Writes the page's values back (before the dialog applies them).</summary>
        public virtual void Save()
        {
        }
    }
}
