using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Keeps a target list in step with a source list, one target item made for each source item, in the same
    /// order: items added to or removed from the source are added to or removed from the target, a changed source
    /// item updates its target item (or makes a new one when no update is given). From Start until Dispose.
    /// </summary>
    public class BindingListSynchronizationManager<TSource, TTarget> : IDisposable
    {
        private readonly BindingList<TSource> _source;
        private readonly BindingList<TTarget> _target;
        private readonly Func<TSource, TTarget> _create;
        private readonly Action<TSource, TTarget> _update;
        private readonly IEqualityComparer<TSource> _comparer;
        private readonly List<TSource> _mirror = new List<TSource>();
        private bool _isStarted;

        public BindingListSynchronizationManager(BindingList<TSource> source, BindingList<TTarget> target, Func<TSource, TTarget> create,
            Action<TSource, TTarget> update = null, IEqualityComparer<TSource> comparer = null)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (target == null) throw new ArgumentNullException("target");
            if (create == null) throw new ArgumentNullException("create");
            _source = source;
            _target = target;
            _create = create;
            _update = update;
            _comparer = comparer ?? EqualityComparer<TSource>.Default;
        }

        public void Start()
        {
            if (_isStarted) return;
            _isStarted = true;
            _source.ListChanged += Source_ListChanged;
            Reset();
        }

        public void Dispose()
        {
            if (!_isStarted) return;
            _isStarted = false;
            _source.ListChanged -= Source_ListChanged;
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    _mirror.Insert(e.NewIndex, _source[e.NewIndex]);
                    _target.Insert(e.NewIndex, _create(_source[e.NewIndex]));
                    break;

                case ListChangedType.ItemDeleted:
                    if (e.NewIndex < _mirror.Count)
                    {
                        _mirror.RemoveAt(e.NewIndex);
                        _target.RemoveAt(e.NewIndex);
                    }
                    break;

                case ListChangedType.ItemChanged:
                    // A changed property of the same item is the target item's business (it usually shows that
                    // item); a replaced item gets a target item of its own.
                    var item = _source[e.NewIndex];
                    if (!_comparer.Equals(_mirror[e.NewIndex], item))
                    {
                        _mirror[e.NewIndex] = item;
                        _target[e.NewIndex] = _create(item);
                    }
                    else if (_update != null)
                    {
                        _update(item, _target[e.NewIndex]);
                    }
                    break;

                default:
                    Reset();
                    break;
            }
        }

        private void Reset()
        {
            // Target items of source items still present are kept, so their state (selection, edits) survives.
            var old = _mirror.Select((x, i) => new { Source = x, Target = i < _target.Count ? _target[i] : default(TTarget) }).ToList();
            _mirror.Clear();
            var targets = new List<TTarget>();
            foreach (var item in _source)
            {
                var match = old.FirstOrDefault(x => _comparer.Equals(x.Source, item));
                if (match != null)
                {
                    old.Remove(match);
                    if (_update != null) _update(item, match.Target);
                    targets.Add(match.Target);
                }
                else
                {
                    targets.Add(_create(item));
                }
                _mirror.Add(item);
            }

            var raise = _target.RaiseListChangedEvents;
            _target.RaiseListChangedEvents = false;
            try
            {
                _target.Clear();
                foreach (var target in targets)
                    _target.Add(target);
            }
            finally
            {
                _target.RaiseListChangedEvents = raise;
            }
            _target.ResetBindings();
        }
    }
}
