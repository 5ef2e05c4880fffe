using System.Collections.Generic;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.MainView
{
    /// <summary>
    /// Holds a navigation history
    /// </summary>
    public class NavigationHistory<T>
    {
        /// <summary>
        /// Last in, first out: Go returns the most recent Save and removes it, so each saved
        /// location is returned once.
        /// </summary>
        private readonly Stack<T> _history = new Stack<T>();

        /// <summary>
        /// Returns true if the history has a location it can go to.
        /// </summary>
        public bool CanGo
        {
            get { return _history.Count > 0; }
        }

        /// <summary>
        /// Navigate back to the last location in the history.
        /// <exception cref="System.InvalidOperationException">thrown if the history is empty. Use <see cref="CanGo"/> to make sure it is not empty.</exception>
        /// </summary>
        /// <returns>The location navigated to</returns>
        public T Go()
        {
            T navigationInfo = _history.Pop();
            return navigationInfo;
        }

        /// <summary>
        /// Save a location to the history.
        /// </summary>
        /// <param name="item">The item to save</param>
        public void Save(T item)
        {
            _history.Push(item);
        }

        /// <summary>
        /// Clears the navigation history
        /// </summary>
        public void Clear()
        {
            _history.Clear();
        }
    }

    /// <summary>
    /// One history entry: the exact view type, its table context, and the view type derived from it
    /// through NavigationViewTypes.
    /// </summary>
    public class MainViewNavigationInfo
    {
        /// <summary>
        /// View types that navigate as another type, so Servers2 is treated as Servers. Types not
        /// listed navigate as themselves.
        /// </summary>
        private static readonly IDictionary<ViewType, ViewType> NavigationViewTypes = new Dictionary<ViewType, ViewType>
                                                             {
                                                                 { ViewType.Servers2, ViewType.Servers}
                                                             };

        public MainViewNavigationInfo(ViewType viewType, TableViewContext viewContext)
        {
            ViewType = viewType;
            Context = viewContext;
            NavigationViewType = GetNavigationViewType(viewType);
        }

        public ViewType ViewType { get; private set; }
        public ViewType NavigationViewType { get; private set; }
        /// <summary>
        /// Context is the only settable part, so a saved entry's context can change after creation.
        /// </summary>
        public TableViewContext Context { get; set; }

        public override string ToString()
        {
            return string.Format(Resources.MainViewNavigationInfo_ToString_Format, ViewType, Context);
        }

        private ViewType GetNavigationViewType(ViewType viewType)
        {
            ViewType navType;
            if (NavigationViewTypes.TryGetValue(viewType, out navType))
            {
                return navType;
            }
            
            return viewType;
        }
    }
}
