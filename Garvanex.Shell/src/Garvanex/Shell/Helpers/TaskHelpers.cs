/*
 * Attaches a fault-only continuation that flattens the AggregateException and shows every inner
 * message, one per line, in an error dialog. The original task is returned rather than the
 * continuation, so callers awaiting it still see the fault.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Helpers
{
    public static class TaskHelpers
    {
        static private Task HandleException(this Task task, Action<Task> action)
        {
            task.ContinueWith(action, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        public static Task HandleAndShowException(this Task task)
        {
            Action<Task> exceptionCallback = x =>
            {
                if (x.Exception != null)
                {
                    var ex = x.Exception.Flatten();
                    var message = string.Join(Environment.NewLine,
                        ex.InnerExceptions.Select(e => e.Message));
                    DialogUtils.ShowError(message);
                }
            };

            return task.HandleException(exceptionCallback);
        }
    }
}
