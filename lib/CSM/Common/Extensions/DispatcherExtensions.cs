using System;
using System.Windows.Threading;

namespace CSM.Common.Extensions
{
    public static class DispatcherExtensions
    {
        /// <summary>
        /// Queues action on dispatcher's thread at normal priority and returns at once.
        /// </summary>
        public static DispatcherOperation BeginInvoke(this Dispatcher dispatcher, Action action)
        {
            return dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
        }
    }
}
