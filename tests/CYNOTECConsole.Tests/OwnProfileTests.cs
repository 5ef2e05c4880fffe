using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Shell.Views.MainView;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The user menu's Edit profile: the user editor opens on the logged-in user, and OK stores a changed e-mail.</summary>
    [Collection("central server")]
    public class OwnProfileTests
    {
        [Fact]
        public void AnEMailTypedIntoTheOwnProfileIsStoredOnOk()
        {
            // The current context is kept so the finally block can put it back. Work posted
            // through SynchronizationContext.Current while the dialog is open then runs on this
            // thread's message loop.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                string login = null;
                Exception failure = null;
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    // The hook waits for Shown and then posts its work with BeginInvoke. The
                    // controls are therefore driven from the open dialog's own message loop, not
                    // during DialogShowing, before the form is visible.
                    e.Form.Shown += (x, y) => e.Form.BeginInvoke((System.Action)(() =>
                    {
                        var editor = (UserViewModel)QuickSetupJobTests.Find<UserView>(e.Form).ViewModel;
                        // The editor is fetched before the try so that the catch can cancel it. A
                        // failure left uncaught would leave the modal editor open.
                        try
                        {
                            var page = QuickSetupJobTests.Find<UserDetailView>(e.Form);
                            // The box is a private field read by reflection. If the field is
                            // renamed, GetValue is reached on null, and that exception ends up in
                            // the catch below.
                            var email = (Garvanex.Controls.UserControls.GarvanexTextBox)typeof(UserDetailView)
                                .GetField("_email", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                            login = ((UserDetailViewModel)page.ViewModel).Login;
                            // As the user types into the box and leaves it.
                            email.TextEdit.Focus();
                            email.TextEdit.Text = "admin@example.org";
                            page.SelectNextControl(email.TextEdit, true, true, true, true);
                            editor.OkCommand.Execute(null);
                        }
                        catch (Exception ex)
                        {
                            // The exception is kept, not thrown, because it arises in a posted
                            // callback, off the test's own stack. It is rethrown, wrapped, once
                            // the command has returned.
                            failure = ex;
                            editor.CancelCommand.Execute(null);
                        }
                    }));
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    var mainViewModel = new MainViewModel();
                    // The checks after the finally block rely on this call returning only once the
                    // editor dialog has closed.
                    mainViewModel.EditCurrentUserProfileCommand.Execute(null);
                }
                finally
                {
                    DialogUtils.DialogShowing -= handler;
                    Globals.Reset();
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
                if (failure != null) throw new Exception("in the editor", failure);
                Assert.Equal("admin", login);
                var request = new ObjectRequestEx();
                request.ObjectTypes.Add(CSObjectTypes.User);
                // The users are read back through a fresh request to the server, so the check sees
                // what OK stored, not the editor's copy. Single throws unless exactly one user has
                // the title admin.
                var stored = connection.DataManager.GetObjects(request).GetCsObjects<User>().Single(x => x.Title == "admin");
                Assert.Equal("admin@example.org", stored.EMail);
            }
        }
    }
}
