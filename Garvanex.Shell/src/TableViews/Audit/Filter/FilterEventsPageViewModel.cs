/*
 * Holds the event-type part of an audit journal filter: which event types are offered and which
 * are checked. Load rebuilds the checked list from the filter's Events and the offered list from
 * the types mapped to its Classes, then raises Reset. Save writes the checked keys back into the
 * filter's Events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews;
using CentralServer.Audit;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    public class FilterEventsPageViewModel : GarvanexPageViewModel, ILoadable,ISaveable
    {
        /// <summary>
        /// Classes missing from this map add no types to the offered list.
        /// </summary>
        private readonly IDictionary<EventClass, IList<EventType>> _typeMap = new Dictionary<EventClass, IList<EventType>>()
        {
            {EventClass.AccessGranted, new List<EventType>() {EventType.AccessGrantedDoorOpenedFromInside, EventType.AccessGrantedDoorOpenedFromOutside, EventType.AccessGrantedDoorNotOpened,EventType.AccessGrantedParked,EventType.AccessGrantedEntranceRegistered,EventType.AccessGrantedExitRegistered}},
            {EventClass.AccessDenied, new List<EventType>() {EventType.IllegalTokenEntered, EventType.AccessDeniedIllegalToken, EventType.AccessDeniedWrongTime, EventType.AccessDeniedAntiPassback}}
        };

        public FilterEventsPageViewModel()
        {
            Events = new UiBindingList<ILookupEntry>();
        }

        public UiBindingList<ILookupEntry> Events { get; private set; }

        /// <summary>
        /// The reference never changes, so Load refills it in place and the bound grid keeps the
        /// same list.
        /// </summary>
        public readonly BindingList<LookupEntry<EventType>> EventTypeLookup = new BindingList<LookupEntry<EventType>>(); 

        private AuditJournalFilter _filter;
        public void Load(object @object)
        {
            // A non-filter argument throws InvalidCastException, and a null one fails at the loop
            // below.
            _filter = (AuditJournalFilter)@object;

            Events.Clear();
            foreach (var @event in _filter.Events)
            {
                // Event types with no global lookup entry are dropped here, so the next Save
                // leaves them out of the filter.
                var lookupEntry = Globals.Lookups.EventTypeLookup.FirstOrDefault(x => x.Key == @event);
                if (lookupEntry != null)
                {
                    Events.Add(lookupEntry);
                }
            }

            // A set so repeated classes add each type once; for example Classes {AccessDenied}
            // offers the four denied types.
            var events = new HashSet<EventType>();
            foreach (var eventClass in _filter.Classes)
            {
                IList<EventType> list;
                if (_typeMap.TryGetValue(eventClass, out list))
                {
                    foreach (var eventType in list)
                    {
                        events.Add(eventType);
                    }
                }
            }

            EventTypeLookup.Clear();
            // Filtering the global lookup keeps its order and entries.
            foreach (var item in Globals.Lookups.EventTypeLookup.Where(x => events.Contains(x.Key)))
            {
                EventTypeLookup.Add(item);
            }

            // Raised only after both lists are rebuilt, so handlers see the finished state.
            OnReset();
        }

        public void Save(object @object)
        {
            // Writes to the filter passed in rather than the stored _filter, replacing Events and
            // leaving Classes untouched.
            var filter = (AuditJournalFilter)@object;

            filter.Events.Clear();
            foreach (var item in Events)
            {
                filter.Events.Add((EventType)item.Key);
            }
        }

        public event EventHandler Reset;
        protected virtual void OnReset()
        {
            // Copying the delegate keeps a handler removed after the null check from causing a
            // null call.
            var handler = Reset;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
