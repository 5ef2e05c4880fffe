// Stand-in for System.Windows.Interactivity.BehaviorCollection (the Blend SDK package is not served): the list
// behind Interaction.Behaviors; each behavior added to it (as XAML adds them) is attached to the collection's element.
using System.Collections.ObjectModel;

namespace System.Windows.Interactivity
{
    public sealed class BehaviorCollection : Collection<IAttachedObject>
    {
        private readonly DependencyObject _associatedObject;

        internal BehaviorCollection(DependencyObject associatedObject)
        {
            _associatedObject = associatedObject;
        }

        protected override void InsertItem(int index, IAttachedObject item)
        {
            base.InsertItem(index, item);
            item.Attach(_associatedObject);
        }
    }
}
