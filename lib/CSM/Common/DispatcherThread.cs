using System;
using System.Threading;
using System.Windows.Threading;

namespace CSM.Common
{
    /// <summary>
    /// A worker thread running its own WPF Dispatcher. Work queued with BeginInvoke runs on that
    /// thread one item at a time, in queue order, so long jobs stay off the UI thread. Dispose
    /// lets the items already queued run, then ends the thread and waits for it, so an owner that
    /// wants them to stop early signals them before disposing.
    /// </summary>
    public sealed class DispatcherThread : IDisposable
    {
        private readonly Thread _thread;
        private Dispatcher _dispatcher;
        private bool _disposed;

        /// <param name="isBackground">A background thread does not keep the process alive.</param>
        /// <param name="name">Thread name shown in a debugger; null leaves it unnamed.</param>
        public DispatcherThread(bool isBackground, string name)
        {
            using (var started = new ManualResetEvent(false))
            {
                _thread = new Thread(() =>
                {
                    _dispatcher = Dispatcher.CurrentDispatcher;
                    started.Set();
                    Dispatcher.Run();
                });
                _thread.IsBackground = isBackground;
                if (name != null)
                    _thread.Name = name;
                _thread.Start();
                // The dispatcher exists once the thread has started, so BeginInvoke can queue at
                // once.
                started.WaitOne();
            }
        }

        /// <summary>
        /// Queues action on the worker thread and returns at once. highPriority puts it ahead of
        /// normal items still waiting. After Dispose nothing is queued.
        /// </summary>
        public void BeginInvoke(Action action, bool highPriority)
        {
            if (_disposed)
                return;

            _dispatcher.BeginInvoke(
                highPriority ? DispatcherPriority.Send : DispatcherPriority.Normal,
                action);
        }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;

            // Queued behind the items already waiting at normal priority; the thread shuts its own
            // dispatcher down, which ends Dispatcher.Run.
            _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => Dispatcher.CurrentDispatcher.InvokeShutdown()));
            if (Thread.CurrentThread != _thread)
                _thread.Join();
        }
    }
}
