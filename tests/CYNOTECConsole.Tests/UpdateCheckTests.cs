/*
 * Runs the console's private update check against a local HTTP listener that stands for the
 * product's version location, then reports the texts of any notices that tried to open. The
 * listener answers one request with the given version, or is stopped when no version is given, so
 * that the request fails. A WindowsFormsSynchronizationContext is installed and pumped with
 * DoEvents until the returned Task completes, so that continuations posted by the check run on
 * this thread. The two tests expect exactly one notice for a far newer version and none for a
 * missing or older one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The update check the console posts after the log-in (ConsoleApplication.CheckForUpdates): it reads the newest
    /// version from the branding's [ProductWebLatestVersionLocation], a file on this machine, and tells of a newer one.
    /// </summary>
    [Collection("central server")]
    public class UpdateCheckTests
    {
        /// <summary>Runs the check in a session, with the strings the console's start loads; gives the texts of the notices shown.</summary>
        internal static List<string> Check(string servedVersion)
        {
            var previous = SynchronizationContext.Current;
            var shown = new List<string>();
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
            {
                shown.Add(string.Join(Environment.NewLine, DialogLayoutTests.All(e.Form).Select(x => x is DevExpress.XtraEditors.LabelControl ? ((DevExpress.XtraEditors.LabelControl)x).DisplayText : x.Text)));
                e.Form.DialogResult = DialogResult.Retry; // remind me later
                e.Cancel = true;
            };
            using (new ConsoleUi())
            using (var listener = new HttpListener())
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                // The branding string resolves to the version file's URL; the listener can only
                // serve it if its host is this machine.
                var location = UiGlobals.ToUi("[ProductWebLatestVersionLocation]");
                Assert.Equal("localhost", new Uri(location).Host);
                // The listener's prefix is the root of that URL, so it receives the request
                // whatever the file's path is.
                listener.Prefixes.Add(new Uri(new Uri(location), "/").ToString());
                listener.Start();
                if (servedVersion != null)
                {
                    // BeginGetContext answers a single request only. The served version is sent
                    // only when the exact location is asked for; any other URL gets an empty body.
                    listener.BeginGetContext(result =>
                    {
                        var context = listener.EndGetContext(result);
                        var body = Encoding.ASCII.GetBytes(context.Request.Url.ToString() == location ? servedVersion : "");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }, null);
                }
                else
                {
                    // With nothing listening, the check's request fails, and the test expects that
                    // failure to show no notice.
                    listener.Stop();
                }
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                DialogUtils.DialogShowing += handler;
                try
                {
                    Globals.StartSession(connection);
                    var console = new ConsoleApplication { UpdateNotificationSettings = new UpdateNotificationSettings() };
                    // CheckForUpdates is non-public and returns a Task, so it is invoked by
                    // reflection with the current session.
                    var check = (Task)typeof(ConsoleApplication).GetMethod("CheckForUpdates", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(console, new object[] { Globals.CurrentSession });
                    var deadline = DateTime.Now.AddSeconds(15);
                    // The check is polled for up to 15 seconds, with message pumping, because its
                    // continuations need the UI thread.
                    while (!check.IsCompleted && DateTime.Now < deadline)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(check.IsCompleted);
                }
                finally
                {
                    DialogUtils.DialogShowing -= handler;
                    Globals.Reset();
                    // The previous context is restored even on failure, so later tests do not post
                    // to a WinForms context that nothing pumps.
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
            return shown;
        }

        [Fact]
        public void ANewerVersionServedOnThisMachineIsAnnounced()
        {
            Assert.Single(Check("99.0.0"));
        }

        [Fact]
        public void NothingIsAnnouncedWhenNoVersionIsServedOrItIsNotNewer()
        {
            Assert.Empty(Check(null));
            // 1.0.0 must not count as newer than the running console.
            Assert.Empty(Check("1.0.0"));
        }
    }
}
