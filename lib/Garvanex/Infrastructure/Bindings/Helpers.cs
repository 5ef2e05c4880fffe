using System;
using System.ComponentModel;
using System.Threading;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Runs an action on a synchronization context: Send waits for it, Post does not. Without a
    /// context, or when already on it, the action runs at once on the calling thread.
    /// </summary>
    public static class Helpers
    {
        public static void Send(this SynchronizationContext context, Action action)
        {
            if (action == null) return;
            if (context == null || context == SynchronizationContext.Current)
            {
                action();
                return;
            }

            Exception error = null;
            context.Send(_ =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }, null);
            if (error != null) throw error;
        }

        public static void Post(this SynchronizationContext context, Action action)
        {
            if (action == null) return;
            if (context == null)
            {
                action();
                return;
            }
            context.Post(_ => action(), null);
        }
    
        /// <summary>
        /// Stops the list's change notices until the returned object is disposed; then raises one
        /// Reset notice when <paramref name="andReset"/> is true.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(this BindingList<T> list, bool andReset = true)
        {
            return new ListChangedSuspension<T>(list, andReset);
        }

        private sealed class ListChangedSuspension<T> : IDisposable
        {
            private readonly BindingList<T> _list;
            private readonly bool _raise;
            private readonly bool _reset;
            private bool _disposed;

            public ListChangedSuspension(BindingList<T> list, bool reset)
            {
                _list = list;
                _reset = reset;
                _raise = list.RaiseListChangedEvents;
                list.RaiseListChangedEvents = false;
            }

            public void Dispose()
            {
                if (_disposed) return;
                _disposed = true;
                _list.RaiseListChangedEvents = _raise;
                if (_raise && _reset) _list.ResetBindings();
            }
        }
    }
}
