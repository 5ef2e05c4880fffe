using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.User;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>Configuration → users → New user: the user editor creates the user with its pages' changes.</summary>
    [Collection("central server")]
    public class UserEditorTests
    {
        /// <summary>A group added on the membership page of a new user (the relation goes in the batch before the user) holds the user once OK stored it.</summary>
        [Fact]
        public void ANewUserWithAGroupAddedIsStoredAsItsMember()
        {
            var previous = SynchronizationContext.Current;
            // A WinForms context is installed so that work the editor posts runs on this thread's
            // message loop; the previous one is restored in finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (new StandInServer())
            using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
            {
                Globals.StartSession(connection);
                // The relation rules the console's start reads (they say which groups a user may join).
                Garvanex.Shell.Data.ServerModelHelpers.RelationTypes = Globals.CurrentSession.DataManager.Do(x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
                var errors = new List<string>();
                Exception failure = null;
                EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) =>
                {
                    // BeginInvoke defers the editing until after the Shown event has returned, so
                    // the form is up before its fields are changed.
                    e.Form.Shown += (x, y) => e.Form.BeginInvoke((System.Action)(() =>
                    {
                        var view = QuickSetupJobTests.Find<UserView>(e.Form);
                        if (view == null)
                        {
                            // A dialog that is not the user editor (for example an error box) is
                            // recorded by its control texts and closed, and later fails the
                            // Assert.Empty below.
                            errors.Add(string.Join(" ", TableViewTests.FindAll<Control>(e.Form).Select(c => c.Text)));
                            e.Form.Close();
                            return;
                        }
                        var editor = (UserViewModel)view.ViewModel;
                        try
                        {
                            var details = editor.UserDetailViewModel;
                            details.Login = "jdoe";
                            details.Password = "Secret-123";
                            details.Password2 = "Secret-123";
                            // The membership page is selected and the message loop pumped once so
                            // that the page can build before its resource selector is looked up.
                            editor.ActiveViewType = PageViewType.Membership;
                            Application.DoEvents();
                            var membership = ((IResourceSelectorViewModel)QuickSetupJobTests.Find<ResourceSelectorView>(e.Form).ViewModel);
                            // The group is picked by its index in the selector's Resources list;
                            // Single fails if there is no group titled Operators, or more than
                            // one.
                            membership.SelectRight(new[] { membership.Resources.IndexOf(membership.Resources.Single(r => r.Title == "Operators")) });
                            membership.AddCommand.Execute(null);
                            editor.OkCommand.Execute(null);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                        }
                        // If OK left the form open, through a validation failure or an exception,
                        // Cancel closes it so that CreateResource can return.
                        if (e.Form.Visible) editor.CancelCommand.Execute(null);
                    }));
                };
                DialogUtils.DialogShowing += handler;
                try
                {
                    // The editing happens in the handler while this call runs; the checks below
                    // rely on the editor having closed by the time it returns.
                    Garvanex.Shell.Views.Common.Utils.CreateResource<User>(new ResourceContext());
                }
                finally
                {
                    DialogUtils.DialogShowing -= handler;
                    Globals.Reset();
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
                // The editor's exception is wrapped so that the test reports where it came from.
                if (failure != null) throw new Exception("in the editor", failure);
                Assert.Empty(errors);
                var request = new ObjectRequestEx();
                request.ObjectTypes.Add(CSObjectTypes.User);
                request.ObjectTypes.Add(CSObjectTypes.UserGroup);
                request.ObjectTypes.Add(CSObjectTypes.Relation);
                // Read through the connection directly, because Globals was already reset in the
                // finally block above.
                var stored = connection.DataManager.GetObjects(request);
                var user = stored.GetCsObjects<User>().Single(x => x.Title == "jdoe");
                var group = stored.GetCsObjects<UserGroup>().Single(x => x.Title == "Operators");
                // Membership is stored as a relation whose parent is the group and whose child is
                // the user.
                Assert.Contains(stored.GetCsObjects<Relation>(), x => x.ParentId == group.Id && x.ChildId == user.Id);
            }
        }
    }
}
