using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// Stands in for the wizards' message loop in a test: made current on the test thread, it
    /// queues the work the view models post back to their thread, and Pump runs that work until
    /// a condition holds. Dialogs the code would show are answered through DialogUtils.
    /// </summary>
    internal sealed class UiPump : SynchronizationContext, IDisposable
    {
        private readonly BlockingCollection<Tuple<SendOrPostCallback, object, ManualResetEventSlim>> _queue =
            new BlockingCollection<Tuple<SendOrPostCallback, object, ManualResetEventSlim>>();
        private readonly Thread _thread;
        private readonly SynchronizationContext _previous;
        private readonly EventHandler<DialogUtils.DialogShowingEventArgs> _answer;
        private readonly bool _autoInstall;

        /// <param name="answer">
        /// The answer to every dialog the code shows: a DialogResult for messages; a view dialog
        /// is not shown (its work goes on without it).
        /// </param>
        public UiPump(DialogResult answer = DialogResult.Yes)
        {
            _thread = Thread.CurrentThread;
            _previous = Current;
            // Windows made during the test must not replace this context with their own.
            _autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SetSynchronizationContext(this);
            _answer = (s, e) =>
            {
                var view = e.Form as ViewDialog;
                var dialogView = view != null ? view.Control as IDialogView : null;
                if (view != null) Windows.Add(view.Control);
                if (dialogView != null && dialogView.DialogViewModel != null)
                {
                    // A progress dialog: runs the posted work, as its modal loop would, until
                    // its view model closes it.
                    var closed = false;
                    EventHandler<ClosedEventArgs> onClosed = (o, a) => closed = true;
                    dialogView.DialogViewModel.Closed += onClosed;
                    Pump(() => closed, 60000);
                    dialogView.DialogViewModel.Closed -= onClosed;
                    e.Cancel = true;
                    return;
                }
                var message = e.Form as MessageDialog;
                if (message != null) Messages.Add(message.Message + " " + message.Information);
                e.Form.DialogResult = answer;
                e.Cancel = true;
            };
            DialogUtils.DialogShowing += _answer;
        }

        /// <summary>The views of the dialog windows the code showed.</summary>
        public System.Collections.Generic.List<Control> Windows { get; } = new System.Collections.Generic.List<Control>();

        /// <summary>The texts of the messages the code showed.</summary>
        public System.Collections.Generic.List<string> Messages { get; } = new System.Collections.Generic.List<string>();

        public override void Post(SendOrPostCallback d, object state)
        {
            _queue.Add(Tuple.Create(d, state, (ManualResetEventSlim)null));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == _thread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                _queue.Add(Tuple.Create(d, state, done));
                done.Wait();
            }
        }

        /// <summary>
        /// Runs posted work until <paramref name="until"/> holds; false after the timeout.
        /// </summary>
        public bool Pump(Func<bool> until, int timeoutMs = 20000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!until())
            {
                if (DateTime.UtcNow > deadline) return false;
                Tuple<SendOrPostCallback, object, ManualResetEventSlim> item;
                if (_queue.TryTake(out item, 20))
                {
                    try
                    {
                        item.Item1(item.Item2);
                    }
                    finally
                    {
                        if (item.Item3 != null) item.Item3.Set();
                    }
                }
            }
            return true;
        }

        public void Dispose()
        {
            DialogUtils.DialogShowing -= _answer;
            SetSynchronizationContext(_previous);
            WindowsFormsSynchronizationContext.AutoInstall = _autoInstall;
        }
    }
}
