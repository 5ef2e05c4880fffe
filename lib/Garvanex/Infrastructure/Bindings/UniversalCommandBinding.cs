using System;
using System.Collections.Generic;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A command binding: a click on the control runs the command, and the control's state follows CanExecute. Each
    /// registered callback is called with the control after every state update (and once when registered).
    /// </summary>
    public abstract class UniversalCommandBinding : BindingBase
    {
        private readonly List<Action<object>> _callbacks = new List<Action<object>>();

        protected UniversalCommandBinding(object control)
        {
            Control = control;
        }

        public object Control { get; private set; }

        public void RegisterCallback(Action<object> callback)
        {
            if (callback == null) return;
            _callbacks.Add(callback);
            callback(Control);
        }

        protected void RaiseCallbacks()
        {
            foreach (var callback in _callbacks.ToArray())
                callback(Control);
        }
    }
}
