using System;
using System.Collections.Generic;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Things to dispose together: disposing the collection disposes each, the last added first, and leaves it
    /// unusable; DisposeAndClear empties it for reuse.
    /// </summary>
    public class DisposableCollection : IDisposable
    {
        private readonly List<IDisposable> _items = new List<IDisposable>();
        private bool _isDisposed;

        public void Add(IDisposable item)
        {
            if (item == null) return;
            if (_isDisposed)
            {
                item.Dispose();
                return;
            }
            _items.Add(item);
        }

        public void DisposeAndClear()
        {
            for (var i = _items.Count - 1; i >= 0; i--)
                _items[i].Dispose();
            _items.Clear();
        }

        public void Dispose()
        {
            if (_isDisposed) return;
            DisposeAndClear();
            _isDisposed = true;
        }
    }
}
