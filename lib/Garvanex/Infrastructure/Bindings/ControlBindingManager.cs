/*
 * Keeps one ControlBindings per owner, made on first lookup through the indexer and held in a
 * ConditionalWeakTable, so an entry lives no longer than its owner; a component owner also gets a
 * Disposed handler that clears its bindings and drops the entry.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// The bindings of controls that do not keep their own (forms): one ControlBindings per owner, cleared and
    /// forgotten when the owner is disposed.
    /// </summary>
    public class ControlBindingManager
    {
        private static readonly ControlBindingManager DefaultInstance = new ControlBindingManager();
        private readonly ConditionalWeakTable<object, ControlBindings> _bindings = new ConditionalWeakTable<object, ControlBindings>();

        public static ControlBindingManager Default
        {
            get { return DefaultInstance; }
        }

        public ControlBindings this[object owner]
        {
            get
            {
                ControlBindings bindings;
                if (_bindings.TryGetValue(owner, out bindings))
                    return bindings;
                bindings = new ControlBindings(owner);
                _bindings.Add(owner, bindings);
                // Only a new entry subscribes, so each entry is cleared once; a lookup after
                // disposal makes and subscribes a fresh one.
                var component = owner as IComponent;
                if (component != null)
                    component.Disposed += (s, e) =>
                    {
                        bindings.Clear();
                        _bindings.Remove(owner);
                    };
                return bindings;
            }
        }
    }
}
