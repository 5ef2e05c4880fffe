using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Keeps a binding list (what a grid shows) in step with an observable collection (the model): the
    /// items of the collection that are TTarget, in the collection's order. The model is the one to change;
    /// the list follows it from Start until Stop, except that a row removed from the list (a deleted row) leaves the
    /// model too.
    /// </summary>
    public class ObservableCollectionBindingListSynchronizer<TSource, TTarget> where TTarget : TSource
    {
        private readonly ObservableCollection<TSource> _source;
        private readonly BindingList<TTarget> _target;
        private bool _isStarted;

        public ObservableCollectionBindingListSynchronizer(ObservableCollection<TSource> source, BindingList<TTarget> target)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (target == null) throw new ArgumentNullException("target");
            _source = source;
            _target = target;
        }

        public ObservableCollectionBindingListSynchronizer<TSource, TTarget> Start()
        {
            if (!_isStarted)
            {
                _isStarted = true;
                _source.CollectionChanged += Source_CollectionChanged;
                _target.ListChanged += Target_ListChanged;
                Reset();
            }
            return this;
        }

        public void Stop()
        {
            if (_isStarted)
            {
                _isStarted = false;
                _source.CollectionChanged -= Source_CollectionChanged;
                _target.ListChanged -= Target_ListChanged;
            }
        }

        private void Target_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemDeleted) return;
            foreach (var item in _source.OfType<TTarget>().Where(x => !_target.Contains(x)).ToList())
                _source.Remove(item);
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Items go where they stand among the collection's TTarget items.
                    int index = _source.Take(e.NewStartingIndex).OfType<TTarget>().Count();
                    foreach (var item in e.NewItems.OfType<TTarget>())
                        _target.Insert(index++, item);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems.OfType<TTarget>())
                        _target.Remove(item);
                    break;

                default:
                    Reset();
                    break;
            }
        }

        private void Reset()
        {
            var raise = _target.RaiseListChangedEvents;
            _target.RaiseListChangedEvents = false;
            try
            {
                _target.Clear();
                foreach (var item in _source.OfType<TTarget>())
                    _target.Add(item);
            }
            finally
            {
                _target.RaiseListChangedEvents = raise;
            }
            _target.ResetBindings();
        }
    }
}
