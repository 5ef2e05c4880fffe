using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Extensions
{
    public static class BindingListExtensions
    {
        /// <summary>
        /// Stops the list's change notices until the returned object is disposed, then raises one
        /// Reset notice.
        /// </summary>
        public static IDisposable SuspendListChangedEvents<T>(this BindingList<T> list)
        {
            return new Suspension<T>(list);
        }

        private sealed class Suspension<T> : IDisposable
        {
            private readonly BindingList<T> _list;
            private readonly bool _raise;
            private bool _disposed;

            public Suspension(BindingList<T> list)
            {
                _list = list;
                _raise = list.RaiseListChangedEvents;
                list.RaiseListChangedEvents = false;
            }

            public void Dispose()
            {
                if (_disposed) return;
                _disposed = true;
                _list.RaiseListChangedEvents = _raise;
                if (_raise) _list.ResetBindings();
            }
        }
    }
}
