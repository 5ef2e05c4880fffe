// Stand-in for System.Windows.Interactivity.Behavior<T> (the Blend SDK package is not served): only the members
// the behaviours of NORVITRA.Controls use (AssociatedObject, OnAttached, OnDetaching), plus Attach, which
// Interaction.Behaviors calls to set AssociatedObject and call OnAttached. Nothing detaches a behavior.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject, IAttachedObject
        where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            if (AssociatedObject != null)
            {
                throw new InvalidOperationException("The behavior is already attached.");
            }

            AssociatedObject = (T)dependencyObject;
            OnAttached();
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
