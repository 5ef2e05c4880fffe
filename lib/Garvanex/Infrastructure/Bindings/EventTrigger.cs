/*
 * Merges several wrapped events into one Triggered event. The constructor subscribes to each
 * wrapper's Raised, every raise is passed on with its own sender and arguments, and Dispose
 * unsubscribes and disposes the wrappers, which the trigger owns.
 */
using System;
using System.Linq;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>Fires when any of its events is raised (an action binding runs again then).</summary>
    public class EventTrigger : IDisposable
    {
        private readonly EventWrapper[] _events;

        public EventTrigger(params EventWrapper[] events)
        {
            // A null argument becomes an empty array, so Dispose can loop without a check.
            _events = events ?? new EventWrapper[0];
            foreach (var wrapper in _events)
                wrapper.Raised += Wrapper_Raised;
        }

        public event EventHandler Triggered;

        public void Dispose()
        {
            foreach (var wrapper in _events.Where(x => x != null))
            {
                wrapper.Raised -= Wrapper_Raised;
                wrapper.Dispose();
            }
        }

        private void Wrapper_Raised(object sender, EventArgs e)
        {
            var handler = Triggered;
            if (handler != null) handler(sender, e);
        }
    }
}
