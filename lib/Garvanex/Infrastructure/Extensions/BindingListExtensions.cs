/*
 * Turns off a BindingList's change notices for the life of a disposable object: creating it saves
 * the list's RaiseListChangedEvents setting and sets it false, and disposing restores that setting
 * and raises one Reset. Only the outermost of nested suspensions raises Reset, since inner ones
 * saved false.
 */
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
            return new Suspension<T>(list, true);
        }

        internal sealed class Suspension<T> : IDisposable
        {
            private readonly BindingList<T> _list;
            private readonly bool _raise;
            private readonly bool _reset;
            private bool _disposed;

            public Suspension(BindingList<T> list, bool reset)
            {
                _list = list;
                _reset = reset;
                _raise = list.RaiseListChangedEvents;
                list.RaiseListChangedEvents = false;
            }

            public void Dispose()
            {
                // A second Dispose does nothing, so the setting is restored and Reset raised at
                // most once.
                if (_disposed) return;
                _disposed = true;
                _list.RaiseListChangedEvents = _raise;
                if (_raise && _reset) _list.ResetBindings();
            }
        }
    }
}
