using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Shell;
using Garvanex.Shell.Data;
using Xunit;
using Xunit.Abstractions;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Every object editor the console offers (ServerModelHelpers' DefaultViewType of each kind) is built and
    /// disposed against a session on the central-server stand-in: designer, resources, pages and bindings.
    /// </summary>
    [Collection("central server")]
    public class DetailViewsSmokeTests
    {
        private readonly ITestOutputHelper _output;

        public DetailViewsSmokeTests(ITestOutputHelper output)
        {
            _output = output;
        }

        /// <summary>
        /// A generic view gets its argument names appended. For example, Type.Name "Foo`1" with
        /// argument Device gives "Foo`1[Device]". A non-generic view gives its plain Name, which is
        /// the form the Assert.Contains checks below match.
        /// </summary>
        private static string NameOf(Type viewType)
        {
            return viewType.IsGenericType
                ? viewType.Name + "[" + string.Join(",", viewType.GetGenericArguments().Select(x => x.Name)) + "]"
                : viewType.Name;
        }

        [Fact]
        public void EveryObjectEditorCanBeBuiltAndBound()
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                // The relation types are cached at session start as the program does (membership pages rest on them).
                ServerModelHelpers.RelationTypes = Globals.CurrentSession.DataManager.Do(x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
                try
                {
                    var built = new List<string>();
                    var failures = new List<string>();
                    // An editor built without its object fails in its window's handlers; unhandled there, Mono ends
                    // the thread's message loops (Application.Exit), and later tests' dialogs on it closed at once.
                    System.Threading.ThreadExceptionEventHandler logged = (s, e) => _output.WriteLine(e.Exception.ToString());
                    System.Windows.Forms.Application.ThreadException += logged;
                    // Distinct drops enum members that share a numeric value, so each kind is
                    // tried once. Kinds missing from the helper table (KeyNotFoundException) or
                    // without a default view are skipped.
                    foreach (var kind in Enum.GetValues(typeof(CSObjectTypes)).Cast<CSObjectTypes>().Distinct())
                    {
                        Type viewType;
                        try { viewType = ServerModelHelpers.GetCsObjectInfo(kind).DefaultViewType; }
                        catch (KeyNotFoundException) { continue; }
                        if (viewType == null) continue;
                        var name = NameOf(viewType);
                        try
                        {
                            // CreateControl forces handle creation for the view and its visible
                            // children, so designer code, resources and bindings actually run. The
                            // using block disposes each view at once.
                            using (var view = (System.Windows.Forms.Control)Activator.CreateInstance(viewType)) view.CreateControl();
                            built.Add(name);
                        }
                        catch (Exception e)
                        {
                            // Activator.CreateInstance wraps constructor exceptions in
                            // TargetInvocationException. Unwrapping it reports the editor's own
                            // exception type and message.
                            var inner = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                            _output.WriteLine(name + ": " + inner);
                            failures.Add(name + ": " + inner.GetType().Name + ": " + inner.Message);
                        }
                    }
                    System.Windows.Forms.Application.ThreadException -= logged;
                    _output.WriteLine("built: " + string.Join(", ", built));
                    // Failures are asserted only after every kind has been tried, so one run lists
                    // every broken editor. The floor of 30 and the named views catch a loop that
                    // silently skips most kinds.
                    Assert.Empty(failures);
                    Assert.True(built.Count >= 30, "only " + built.Count + " editors were built");
                    Assert.Contains("NetworkView", built);
                    Assert.Contains("DeviceView", built);
                    Assert.Contains("ChannelView", built);
                    Assert.Contains("MapView", built);
                    Assert.Contains("VideoWallView", built);
                    Assert.Contains("EventView", built);
                }
                finally
                {
                    Globals.CurrentSession.Dispose();
                }
            }
        }

        /// <summary>
        /// An editor opened from its object as the table views do (Utils.EditCSObject) lays its pages out in the
        /// dialog and closes on OK, once the dialog is running, with nothing applied when nothing was changed.
        /// </summary>
        [Theory]
        [InlineData(CSObjectTypes.Network)]
        [InlineData(CSObjectTypes.Server)]
        [InlineData(CSObjectTypes.User)]
        public void OkWithNothingChangedClosesTheEditorWithoutApplying(CSObjectTypes kind)
        {
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                try
                {
                    var request = new ObjectRequestEx();
                    request.ObjectTypes.Add(kind);
                    var csObject = Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<ICSObject>().First();
                    var pressed = false;
                    // DialogShowing hands over the form before its modal loop starts. The timer is
                    // therefore started on Shown, so OK executes from inside the running dialog's
                    // message loop.
                    EventHandler<Garvanex.Infrastructure.Bindings.DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                    {
                        var editor = (Garvanex.Shell.Views.DetailViews.GarvanexObjectViewModel)((Garvanex.Shell.Views.DetailViews.GarvanexObjectView)((Garvanex.Infrastructure.Bindings.ViewDialog)e.Form).Control).ViewModel;
                        var timer = new System.Windows.Forms.Timer { Interval = 200 };
                        // The timer stops before OK so a slow close cannot fire OK twice. The flag
                        // pressed proves the tick really ran.
                        timer.Tick += (x, y) => { timer.Stop(); pressed = true; editor.OkCommand.Execute(null); };
                        // Disposing the timer when the form closes keeps it from outliving the
                        // dialog.
                        e.Form.FormClosed += (x, y) => timer.Dispose();
                        e.Form.Shown += (x, y) => timer.Start();
                    };
                    Garvanex.Infrastructure.Bindings.DialogUtils.DialogShowing += handler;
                    Garvanex.Shell.Views.DetailViews.CsObjectViewDialogResult result;
                    try
                    {
                        result = Garvanex.Shell.Views.Common.Utils.EditCSObject(csObject);
                    }
                    finally
                    {
                        // DialogShowing is static, so the handler is removed in finally to keep it
                        // from acting on later tests' dialogs.
                        Garvanex.Infrastructure.Bindings.DialogUtils.DialogShowing -= handler;
                    }
                    Assert.True(pressed);
                    // With no edits made, OK must close the editor without applying anything.
                    Assert.False(result.IsApplied);
                }
                finally
                {
                    Globals.CurrentSession.Dispose();
                }
            }
        }
    }
}
