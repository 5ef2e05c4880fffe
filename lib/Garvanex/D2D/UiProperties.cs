/*
 * Base for property-grid wrappers. It keeps the wrapped object and an Updated event that
 * subclasses raise after each write, so listeners can react.
 */
using System;
using System.ComponentModel;

namespace Garvanex.D2D
{
    /// <summary>Base of the property-grid facades of scene objects; the setters write into <see cref="Owner"/>.</summary>
    public abstract class UiProperties<T> : IUiProperties where T : class
    {
        protected UiProperties(T owner)
        {
            Owner = owner;
        }

        [Browsable(false)]
        public T Owner { get; private set; }

        IUiPropertiesProvider IUiProperties.Owner
        {
            // Gives the owner only when it implements IUiPropertiesProvider, and null otherwise.
            get { return Owner as IUiPropertiesProvider; }
        }

        public event EventHandler Updated;

        public void RaiseUpdated()
        {
            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            // Copied to a local so that a handler removed after the check cannot make the call
            // fail on null.
            var handler = Updated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
