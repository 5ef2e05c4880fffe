using System.Collections.ObjectModel;

namespace CSM.Common
{
    /// <summary>
    /// Collection a view binds to: it reports additions and removals to the bound list
    /// (INotifyCollectionChanged), and fills from a collection initializer.
    /// </summary>
    public class BindingCollection<T> : ObservableCollection<T>
    {
    }
}
