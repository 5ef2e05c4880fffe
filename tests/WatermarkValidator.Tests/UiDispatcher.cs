using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;

namespace WatermarkValidator.Tests
{
    /// <summary>
    /// Runs the test thread's dispatcher (the "UI thread" of the view models under test) until a
    /// condition holds or the time is up.
    /// </summary>
    internal static class UiDispatcher
    {
        public static bool PumpUntil(Func<bool> condition, int timeoutMs = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    return false;
                var frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
                Thread.Sleep(5);
            }
            return true;
        }
    }
}
