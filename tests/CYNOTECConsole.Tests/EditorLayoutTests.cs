using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Views;
using Xunit;
using Xunit.Abstractions;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Every object editor of ServerModelHelpers opens as the table views open it (Utils.EditCSObject for an object the
    /// server holds, Utils.CreateCSObject for a new one, with the server as context) in its dialog at its designed size;
    /// each page is chosen in the dialog's page list in turn, and no visible input of any page may lack a size or lie
    /// outside the dialog; an event's or action's page is checked for each kind in its kind list. Schedule items open
    /// from their schedule's page, with its Add button; the rule configurator opens as the rules list opens it.
    /// </summary>
    [Collection("central server")]
    public class EditorLayoutTests
    {
        private static readonly Dictionary<CSObjectTypes, CSObjectTypes> ItemsOpenedFrom = new Dictionary<CSObjectTypes, CSObjectTypes>
        {
            { CSObjectTypes.RecordingScheduleItem, CSObjectTypes.RecordingSchedule },
            { CSObjectTypes.EventScheduleItem, CSObjectTypes.EventSchedule },
        };

        private readonly ITestOutputHelper _output;
        private readonly List<string> _faults = new List<string>();
        private readonly List<string> _opened = new List<string>();
        private string _editor;
        private bool _closing;

        public EditorLayoutTests(ITestOutputHelper output)
        {
            _output = output;
        }

        [Fact]
        public void EveryEditorPageShowsItsInputsInsideTheDialog()
        {
            using (var server = new StandInServer())
            {
                server.Host.SetLicense(new License
                {
                    Type = LicenseTypes.Subscription,
                    FeatureFlags = Enum.GetValues(typeof(LicenseFeatures)).Cast<LicenseFeatures>().Aggregate((x, y) => x | y)
                });
                using (var connection = StandInServer.Connect("localhost", "admin", "admin"))
                {
                    Globals.StartSession(connection);
                    ServerModelHelpers.RelationTypes = Globals.CurrentSession.DataManager.Do(x => x.GetRelationTypes(ResourceType.All, ResourceType.All));
                    ThreadExceptionEventHandler thrown = (s, e) => Fault(e.Exception);
                    DialogUtils.DialogShowing += Showing;
                    Application.ThreadException += thrown;
                    try
                    {
                        var context = new ResourceContext { Server = Objects(CSObjectTypes.Server).OfType<IResource>().First() };
                        foreach (var kind in Enum.GetValues(typeof(CSObjectTypes)).Cast<CSObjectTypes>().Distinct())
                        {
                            ServerModelHelpers.CsObjectUiInfo info;
                            try { info = ServerModelHelpers.GetCsObjectInfo(kind); }
                            catch (KeyNotFoundException) { continue; }
                            if (info.DefaultViewType == null || ItemsOpenedFrom.ContainsKey(kind)) continue;
                            // The server's built-in events and actions are not edited (their table's Edit is off).
                            var existing = Objects(kind).FirstOrDefault(x => x.GetType() == info.Type && !((x is CentralServer.Event || x is CentralServer.Action) && ((IResource)x).IsSystemObject));
                            _editor = kind + (existing != null ? "" : " (new)");
                            try
                            {
                                if (existing != null) existing.EditCSObject();
                                else Utils.CreateCSObject(info.Type, context);
                            }
                            catch (Exception exception)
                            {
                                Fault(exception);
                            }
                        }
                        // The rules list opens the configurator of a server's event/action rules.
                        _editor = "rule configurator";
                        Utils.OpenRuleConfigurator(context.Server);
                    }
                    finally
                    {
                        DialogUtils.DialogShowing -= Showing;
                        Application.ThreadException -= thrown;
                        Globals.CurrentSession.Dispose();
                    }
                    _output.WriteLine("opened: " + string.Join(", ", _opened));
                    _faults.ForEach(_output.WriteLine);
                    Assert.Empty(_faults);
                    Assert.True(_opened.Count >= 38, "only " + _opened.Count + " editors opened");
                    foreach (var schedule in ItemsOpenedFrom.Values) Assert.Contains(_opened, x => x.StartsWith(schedule.ToString()) && x.EndsWith(": item"));
                    Assert.Contains("rule configurator", _opened);
                    Assert.True(_opened.Count(x => x.Contains(": kind ")) >= 8, "only " + _opened.Count(x => x.Contains(": kind ")) + " event and action kinds chosen");
                }
            }
        }

        private static IEnumerable<ICSObject> Objects(CSObjectTypes kind)
        {
            var request = new ObjectRequestEx();
            request.ObjectTypes.Add(kind);
            return Globals.CurrentSession.DataManager.GetObjects(request).GetCsObjects<ICSObject>();
        }

        private void Fault(Exception exception)
        {
            _output.WriteLine(_editor + ": " + exception);
            _faults.Add(_editor + ": " + exception.GetType().Name + ": " + exception.Message);
        }

        /// <summary>
        /// An editor's dialog is checked once it has shown, then cancelled. A message while an editor opens or shows a
        /// page is a fault; closing answers "no" to "apply the changes?".
        /// </summary>
        private void Showing(object sender, DialogUtils.DialogShowingEventArgs e)
        {
            var message = e.Form as MessageDialog;
            if (message != null)
            {
                if (!_closing) _faults.Add(_editor + ": message " + message.Message + " " + message.Information);
                message.DialogResult = DialogResult.No;
                e.Cancel = true;
                return;
            }
            var form = e.Form;
            form.Shown += (x, y) => form.BeginInvoke(new System.Action(() =>
            {
                _closing = false;
                _opened.Add(_editor);
                try
                {
                    CheckPages(form);
                }
                catch (Exception exception)
                {
                    Fault(exception);
                }
                finally
                {
                    _closing = true;
                    form.DialogResult = DialogResult.Cancel;
                }
            }));
        }

        /// <summary>
        /// The layout faults of the dialog as it opens and of each page its page lists offer, chosen as a click on it
        /// does; a page's Add button opens its item dialog (schedule items, scheduled event times).
        /// </summary>
        private void CheckPages(Form form)
        {
            var editor = _editor;
            var faults = new List<string>(LayoutCheck.Faults(form));
            foreach (var pages in Descendants(form).OfType<NavigatableViewsControl>().Where(x => x.Visible).ToList())
            {
                foreach (var item in pages.NavBarManager.NavigationItems.Where(x => x.IsVisible && x.IsEnabled).ToList())
                {
                    pages.NavBarManager.SelectedItem = item;
                    Application.DoEvents();
                    faults.AddRange(LayoutCheck.Faults(form).Select(fault => "page " + item.Text + ": " + fault));
                    faults.AddRange(KindFaults(form, editor).Select(fault => "page " + item.Text + ": " + fault));
                    var add = Descendants(form).OfType<Button>().FirstOrDefault(x => x.Name == "_addProfileButton" && x.Visible && x.Enabled);
                    if (add == null) continue;
                    _editor = editor + ": item";
                    add.PerformClick();
                    _editor = editor;
                    _closing = false;
                }
            }
            _faults.AddRange(faults.Distinct().Select(fault => editor + ": " + fault));
        }

        /// <summary>
        /// An event's or action's page shows the fields of the kind chosen in its kind list (each kind's own page): every
        /// kind is chosen in turn, as a user picks it.
        /// </summary>
        private IEnumerable<string> KindFaults(Form form, string editor)
        {
            var faults = new List<string>();
            Func<DevExpress.XtraEditors.ImageComboBoxEdit> kinds = () => Descendants(form).OfType<GarvanexImageComboBox>()
                .Where(x => (x.Name == "_eventType" || x.Name == "_actionType") && x.Visible && x.ImageComboBoxEdit.Enabled)
                .Select(x => x.ImageComboBoxEdit).FirstOrDefault();
            var list = kinds();
            for (var i = 0; list != null && i < list.Properties.Items.Count; i++)
            {
                var kind = list.Properties.Items[i];
                list.EditValue = kind.Value;
                Application.DoEvents();
                _opened.Add(editor + ": kind " + kind.Description);
                faults.AddRange(LayoutCheck.Faults(form).Select(fault => "kind " + kind.Description + ": " + fault));
                list = kinds();
            }
            return faults;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (var grandchild in Descendants(child)) yield return grandchild;
            }
        }
    }
}
