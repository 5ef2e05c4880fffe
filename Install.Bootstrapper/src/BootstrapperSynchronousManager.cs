using System;
using System.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Install.Bootstrapper
{
    /// <summary>
    /// Runs the engine's Detect, Plan and Apply one at a time and blocks the caller until each
    /// completes. The engine works on its own thread and reports completion through its events, so
    /// call these from a worker thread, never from the thread those events are delivered on.
    /// </summary>
    public class BootstrapperSynchronousManager
    {
        private readonly DvrBootstrapperApplication _bootstrapper;
        private readonly AutoResetEvent _completed = new AutoResetEvent(false);

        public BootstrapperSynchronousManager(DvrBootstrapperApplication bootstrapper)
        {
            if (bootstrapper == null)
                throw new ArgumentNullException("bootstrapper");

            _bootstrapper = bootstrapper;
            _bootstrapper.DetectComplete += (s, e) => Complete(e.Status);
            _bootstrapper.PlanComplete += (s, e) => Complete(e.Status);
            _bootstrapper.ApplyComplete += (s, e) => Complete(e.Status);
        }

        /// <summary>
        /// The status (HRESULT) the engine reported for the last phase; 0 is success.
        /// </summary>
        public int Status { get; private set; }

        public void Detect()
        {
            _completed.Reset();
            _bootstrapper.Engine.Detect();
            _completed.WaitOne();
        }

        /// <summary>
        /// Plans the action given on the command line.
        /// </summary>
        public void Plan()
        {
            _completed.Reset();
            _bootstrapper.Engine.Plan(_bootstrapper.Command.Action);
            _completed.WaitOne();
        }

        public void Apply()
        {
            _completed.Reset();
            _bootstrapper.Engine.Apply(IntPtr.Zero);
            _completed.WaitOne();
        }

        private void Complete(int status)
        {
            Status = status;
            _completed.Set();
        }
    }
}
