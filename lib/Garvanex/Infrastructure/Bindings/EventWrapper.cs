/*
 * Subscribes by reflection to a named event of an object and raises it again as Raised, with the
 * original sender and arguments; Dispose removes that subscription.
 */
using System;
using System.Reflection;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>One event of an object, named by its name (a check box's "CheckStateChanged"), seen as Raised.</summary>
    public class EventWrapper : IDisposable
    {
        private static readonly MethodInfo HandlerMethod = typeof(EventWrapper).GetMethod("OnSourceEvent", BindingFlags.Instance | BindingFlags.NonPublic);
        private readonly object _source;
        private readonly EventInfo _event;
        private readonly Delegate _handler;

        public EventWrapper(object source, string eventName)
        {
            if (source == null) throw new ArgumentNullException("source");
            _source = source;
            // GetEvent finds public events only, so an unknown or non-public name ends in the
            // ArgumentException below.
            _event = source.GetType().GetEvent(eventName);
            if (_event == null)
                throw new ArgumentException(string.Format("{0} has no event {1}.", source.GetType().Name, eventName), "eventName");
            // The private handler is bound to the event's own delegate type, which works for
            // EventHandler or KeyEventHandler, for example; an incompatible signature makes
            // CreateDelegate throw.
            _handler = Delegate.CreateDelegate(_event.EventHandlerType, this, HandlerMethod);
            _event.AddEventHandler(source, _handler);
        }

        public event EventHandler Raised;

        public void Dispose()
        {
            _event.RemoveEventHandler(_source, _handler);
        }

        private void OnSourceEvent(object sender, EventArgs e)
        {
            var handler = Raised;
            if (handler != null) handler(sender, e);
        }
    }
}
