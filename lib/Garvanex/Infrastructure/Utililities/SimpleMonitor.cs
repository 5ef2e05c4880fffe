using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Marks a stretch of work as running: IsBusy is true while any lock taken by Lock() is not yet disposed (locks
    /// nest), so code reached meanwhile can hold back.
    /// </summary>
    public class SimpleMonitor
    {
        private int _count;

        public bool IsBusy
        {
            get { return _count > 0; }
        }

        public IDisposable Lock()
        {
            _count++;
            return new Release(this);
        }

        private sealed class Release : IDisposable
        {
            private SimpleMonitor _monitor;

            public Release(SimpleMonitor monitor)
            {
                _monitor = monitor;
            }

            public void Dispose()
            {
                if (_monitor == null) return;
                _monitor._count--;
                _monitor = null;
            }
        }
    }
}
