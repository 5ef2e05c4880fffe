using System;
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
        /// Stops the list's change notices until the returned object is disposed; with
        /// <paramref name="reset"/> one Reset notice follows.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(this System.ComponentModel.BindingList<T> list, bool reset)
        {
            return new Garvanex.Infrastructure.Extensions.BindingListExtensions.Suspension<T>(list, reset);
        }
    }
}
