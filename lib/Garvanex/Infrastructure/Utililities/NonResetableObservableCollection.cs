using System.Collections.ObjectModel;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// An observable collection whose Clear removes the items one by one, so listeners get each removed item
    /// (a Remove notice) instead of a Reset that names none.
    /// </summary>
    public class NonResetableObservableCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            for (int i = Count - 1; i >= 0; i--)
                RemoveItem(i);
        }
    }
}
