using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Marks a stretch of work (using (monitor.Lock()) { ... }) so that handlers it sets off can see it is
    /// busy and not start it again. Locks nest.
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
            return new Releaser(this);
        }

        private sealed class Releaser : IDisposable
        {
            private SimpleMonitor _monitor;

            public Releaser(SimpleMonitor monitor)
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
