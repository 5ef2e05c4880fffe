using System;
using System.Threading;

namespace Install.Bootstrapper
{
    public static partial class Helpers
    {
        /// <summary>
        /// Runs the action on the context and waits for it to finish. With no context the action
        /// runs on the calling thread.
        /// </summary>
        public static void Send(SynchronizationContext context, Action action)
        {
            if (context == null)
            {
                action();
                return;
            }

            context.Send(_ => action(), null);
        }

        /// <summary>
        /// Queues the action on the context without waiting. With no context the action runs on
        /// the calling thread.
        /// </summary>
        public static void Post(SynchronizationContext context, Action action)
        {
            if (context == null)
            {
                action();
                return;
            }

            context.Post(_ => action(), null);
        }
    }
}
