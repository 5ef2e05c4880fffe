// Stand-in for System.Windows.Interactivity.Behavior<T> (the Blend SDK package is not served): only the members
// the behaviours of NORVITRA.Controls use (AssociatedObject, OnAttached, OnDetaching), plus Attach/Detach that
// set AssociatedObject and call those hooks.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject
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

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
