using System.ComponentModel;

namespace Garvanex.Controls.NavBar
{
    /// <summary>The navigation bar is about to select another entry; Cancel keeps the present one.</summary>
    public class NavBarItemChangingEventArgs : CancelEventArgs
    {
        public NavBarItemChangingEventArgs(INavBarItem oldItem, INavBarItem newItem)
        {
            OldItem = oldItem;
            NewItem = newItem;
        }

        public INavBarItem OldItem { get; private set; }

        public INavBarItem NewItem { get; private set; }
    }
}
