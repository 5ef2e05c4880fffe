// Stand-in for System.Windows.Interactivity.IAttachedObject (the Blend SDK package is not served): what a
// BehaviorCollection attaches to its element; only Attach, the member the collection calls.
namespace System.Windows.Interactivity
{
    public interface IAttachedObject
    {
        void Attach(DependencyObject dependencyObject);
    }
}
