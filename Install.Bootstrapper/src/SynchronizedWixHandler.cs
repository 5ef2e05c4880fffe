/*
 * Re-raises the WiX bootstrapper engine's phase, progress, files-in-use and restart events as its
 * own events on a chosen synchronization context. The constructor captures the context and
 * subscribes one private handler per engine event. Each handler builds or forwards the arguments
 * and calls Send, which invokes the matching public event through Helpers with that context.
 * Detect, plan and apply begin/complete events collapse into PhaseBegin and PhaseComplete, tagged
 * with a Phase value.
 */
using Garvanex.Infrastructure.Bindings;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;

namespace Install.Bootstrapper
{
    public class SynchronizedWixHandler
    {
        private readonly System.Threading.SynchronizationContext _synchronizationContext;

        public SynchronizedWixHandler(BootstrapperApplication bootstrapper, System.Threading.SynchronizationContext synchronizationContext = null)
        {
            // With no explicit context, the current thread's context is taken, so the object
            // should be constructed on the thread that is meant to receive the events.
            _synchronizationContext = synchronizationContext ?? System.Threading.SynchronizationContext.Current;

            Bootstrapper = bootstrapper;
            // Engine events that arrive before anyone subscribes to the matching public event are
            // dropped by the null check in Send.
            Bootstrapper.DetectBegin += Bootstrapper_DetectBegin;
            Bootstrapper.DetectComplete += Bootstrapper_DetectComplete;
            Bootstrapper.PlanBegin += Bootstrapper_PlanBegin;
            Bootstrapper.PlanComplete += Bootstrapper_PlanComplete;
            Bootstrapper.ApplyBegin += Bootstrapper_ApplyBegin;
            Bootstrapper.ApplyComplete += Bootstrapper_ApplyComplete;
            Bootstrapper.Progress += Bootstrapper_Progress;
            Bootstrapper.ExecuteProgress += Bootstrapper_ExecuteProgress;
            Bootstrapper.ExecuteFilesInUse += Bootstrapper_ExecuteFilesInUse;
            Bootstrapper.RestartRequired += Bootstrapper_RestartRequired;
        }

        public BootstrapperApplication Bootstrapper { get; private set; }

        public event EventHandler<PhaseBeginEventArgs> PhaseBegin;
        public event EventHandler<PhaseCompletedEventArgs> PhaseComplete;
        public event EventHandler<InstallProgressEventArgs> InstallProgress;
        public event EventHandler<ExecuteFilesInUseEventArgs> ExecuteFilesInUse;
        public event EventHandler<RestartRequiredEventArgs> RestartRequired;

        private void Bootstrapper_ExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            // Both ExecuteProgress and Progress produce the same InstallProgress args, so
            // subscribers cannot tell which engine event raised it.
            Send(InstallProgress, new InstallProgressEventArgs(e.ProgressPercentage, e.OverallPercentage));
        }

        private void Bootstrapper_Progress(object sender, ProgressEventArgs e)
        {
            Send(InstallProgress, new InstallProgressEventArgs(e.ProgressPercentage, e.OverallPercentage));
        }

        private void Bootstrapper_ApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            Send(PhaseComplete, new PhaseCompletedEventArgs(Phase.Apply, e.Status, e.Result, e.Restart));
        }

        private void Bootstrapper_ApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            Send(PhaseBegin, new PhaseBeginEventArgs(Phase.Apply));
        }

        private void Bootstrapper_DetectBegin(object sender, DetectBeginEventArgs e)
        {
            Send(PhaseBegin, new PhaseBeginEventArgs(Phase.Detect));
        }

        private void Bootstrapper_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            // Detect and plan completion fill result and restart with None so all three phases
            // share one PhaseCompletedEventArgs shape; only apply supplies real values.
            Send(PhaseComplete, new PhaseCompletedEventArgs(Phase.Detect, e.Status, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.None, ApplyRestart.None));
        }

        private void Bootstrapper_PlanBegin(object sender, PlanBeginEventArgs e)
        {
            Send(PhaseBegin, new PhaseBeginEventArgs(Phase.Plan));
        }

        private void Bootstrapper_PlanComplete(object sender, PlanCompleteEventArgs e)
        {
            Send(PhaseComplete, new PhaseCompletedEventArgs(Phase.Plan, e.Status, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Result.None, ApplyRestart.None));
        }

        private void Bootstrapper_ExecuteFilesInUse(object sender, ExecuteFilesInUseEventArgs e)
        {
            // The engine's own args instance is forwarded rather than a new one, so handlers read
            // and write the same object the engine raised.
            Send(ExecuteFilesInUse, e);
        }

        private void Bootstrapper_RestartRequired(object sender, RestartRequiredEventArgs e)
        {
            Send(RestartRequired, e);
        }

        private void Send<TEventArgs>(EventHandler<TEventArgs> handler, TEventArgs e)
        {
            // handler is a copy of the delegate taken when Send was called, so the null check and
            // the call inside the lambda use the same value even if subscriptions change
            // meanwhile.
            if (handler != null)
                Helpers.Send(_synchronizationContext, () => handler(this, e));
        }

        private void Post<TEventArgs>(EventHandler<TEventArgs> handler, TEventArgs e)
        {
            if (handler != null)
                Helpers.Post(_synchronizationContext, () => handler(this, e));
        }
    }
}
