/*
 * Opens a video channel on a remote domain and owns every disposable it creates along the way,
 * releasing them together in Dispose. Connect registers a status receiver with two reset events,
 * starts the connection and waits up to 60 seconds for the first event. If the receiver then
 * reports a connection, Connect waits on the second event before creating the channel for the
 * given id and substream mode. Created is raised after every connect attempt, successful or not,
 * so subscribers must check Channel for null.
 */
using System;
using System.Threading;
using Quanelin;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Helpers.Rendering
{
    public class VideoSource : IDisposable
    {
        private Domain _domain;
        private Domains _domains;
        private Channel _channel;

        private readonly DisposableCollection _disposableCollection = new DisposableCollection();

        /// <summary>
        /// Returns the exception's HResult when connecting threw, the receiver's result code when it
        /// is not connected, and 0 otherwise.
        /// </summary>
        public int Connect(string host, string user, string pass, int id, SubstreamMode substreamMode)
        {
            DomainStatusReceiver domainStatusReceiver = null;
            // error stays Success unless an exception is caught; a failure without an exception is
            // reported separately through the receiver's Result.
            var error = WellKnownErrors.Success;
            try
            {
                _domains = new Domains();
                _disposableCollection.Add(_domains);
                _domain = _domains.AddDomainEx(Guid.Parse("{D503C553-E2CD-4223-A114-16401D4D56D2}"));
                _disposableCollection.Add(_domain);

                var manualResetEvent = new ManualResetEvent(false);
                _disposableCollection.Add(manualResetEvent);
                var manualResetEvent2 = new ManualResetEvent(false);
                _disposableCollection.Add(manualResetEvent2);
                domainStatusReceiver = new DomainStatusReceiver(manualResetEvent2, manualResetEvent);
                _domain.AddStatusHandler(domainStatusReceiver);
                _domain.Connect(host, user, pass, false);
                // If the 60-second wait times out, the outcome is decided by IsConnected at that
                // moment, and a domain that is not connected is disconnected.
                manualResetEvent2.WaitOne(new TimeSpan(0, 0, 60));
                if (domainStatusReceiver.IsConnected)
                {
                    // This wait has no timeout, so Connect blocks until the receiver signals the
                    // second event.
                    manualResetEvent.WaitOne();
                    _channel = _domain.CreateChannel(id);
                    _disposableCollection.Add(_channel);
                    _channel.SetSubstreamMode(substreamMode);
                }
                else
                {
                    _domain.Disconnect();
                }
            }
            catch (Exception exception)
            {
                error = exception.HResult;
            }

            OnCreated();

            if (error != WellKnownErrors.Success)
            {
                return error;
            }

            if (domainStatusReceiver != null && !domainStatusReceiver.IsConnected)
            {
                return domainStatusReceiver.Result;
            }

            return 0;
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            // Repeated calls return early, so the collection is disposed only once.
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;
            _disposableCollection.Dispose();
        }

        /// <summary>
        /// <c>Null</c> until video source is connected -- subscribe to <see cref="Created"/> event.
        /// </summary>
        public Channel Channel
        {
            get { return _channel; }
        }

        public event EventHandler Created;

        protected virtual void OnCreated()
        {
            var handler = Created;
            if (handler != null) handler(this, EventArgs.Empty);
        }
         
    }
}
