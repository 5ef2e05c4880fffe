/*
 * Drives the event-action rule configurator and the two Tools menu imports through their real
 * dialogs, then checks the result by reading what the session's data reader holds. Forms are
 * answered with helpers from other test classes: StandInDataTests.WithDialogs takes callbacks for
 * the forms shown while its first argument runs, and ResourceTextTests.WithFileDialogs catches
 * file dialogs by polling the open forms. Accept is the shared way of choosing a file in such a
 * dialog. Each test that writes under the temp folder removes it in a finally block, so a failed
 * assertion leaves no file behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Shell;
using Garvanex.Shell.Views.Wizards.EventActionRules;
using Xunit;
using static CYNOTECConsole.Tests.DialogLayoutTests;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// The rule configurator (opened from the event-action rules table) and the two imports of the Tools menu, each
    /// from its dialogs to the objects the server stores.
    /// </summary>
    [Collection("central server")]
    public class RuleAndImportJobTests
    {
        /// <summary>
        /// Answers a file dialog with path, as typing a name and pressing the accept button would.
        /// </summary>
        private static void Accept(Form fileDialog, string path)
        {
            // The file-type box already shows its filter text, so the first empty combo box is
            // taken as the name box; First throws if every box holds text.
            All(fileDialog).OfType<ComboBox>().First(x => x.Text.Length == 0).Text = path;
            ((IButtonControl)fileDialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// An event and an action of the Entrance channel: Add Event makes a rule of the event, a double-click on
        /// its group row leaves the dialog as it is, Add Action gives the rule the action and OK stores it.
        /// </summary>
        [Fact]
        public void TheConfiguratorStoresARuleOfTheChosenEventAndAction()
        {
            StandInDataTests.InSession(() =>
            {
                // Source and target 200 tie the event and the action to the same resource, which
                // the stored rule's TargetId is checked against below.
                StandInDataTests.Create(new Event { Id = -1, Title = "Morning schedule", EventType = EventTypes.ScheduledEvent, SourceId = 200 });
                StandInDataTests.Create(new CentralServer.Action { Id = -1, Title = "Relay on", ActionType = ActionTypes.ControlDigitalOutput, TargetId = 200 });
                // The configurator is opened on the cached server resource, and its return value
                // is asserted once the callback below has answered the form.
                StandInDataTests.WithDialogs(() => Assert.True(Utils.OpenRuleConfigurator(Globals.CurrentSession.DataReader.GetCachedEntity<Resource>(Globals.CurrentSession.Server.Id))),
                    form =>
                    {
                        var model = All(form).OfType<EventsActionRulesConfiguratorView>().Single().ViewModel;
                        // Only the event titled Morning schedule is selected, so Add Event makes a
                        // rule of that one event.
                        model.EventsViewModel.SetSelectedItems(model.EventsViewModel.Items.Where(x => x.Item.Title == "Morning schedule").ToList());
                        Click(form, "Add Event");
                        var rules = (GarvanexGridView)TableViewTests.FindAll<GarvanexGridControl>(QuickSetupJobTests.Find<RulesView>(form)).First().MainView;
                        // Handle -1 is a negative row handle, the kind the grid uses for group
                        // rows; OnRowDoubleClicked is not public and is reached by reflection.
                        rules.FocusedRowHandle = -1;
                        typeof(GarvanexGridView).GetMethod("OnRowDoubleClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rules, null);
                        // All listed actions and all rules are selected, so Add Action attaches
                        // the action to the rule just made.
                        model.ActionsViewModel.SetSelectedItems(model.ActionsViewModel.Items.ToList());
                        model.RulesViewModel.SetSelectedItems(model.RulesViewModel.Items.ToList());
                        Click(form, "Add Action");
                        Click(form, "Ok");
                    });
                // Single fails unless the configurator stored exactly one rule.
                var rule = Globals.CurrentSession.DataReader.GetData<EventActionRule>().Values.Single();
                Assert.Equal(new[] { "Morning schedule", "Relay on" }, new[] { Title<Event>(rule.EventId), Title<CentralServer.Action>(rule.ActionId) });
                Assert.Equal(200, rule.TargetId);
            });
        }

        /// <summary>The rules table's server picker offers its "Select a site" button with the whole caption in view.</summary>
        [Fact]
        public void TheRulesTableShowsTheWholeCaptionOfItsSiteButton()
        {
            TableViewTests.WithView(() => new Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules.EventActionRulesTableView(), (view, model) =>
            {
                var button = TableViewTests.FindAll<Control>(view).Single(x => x.Visible && x.Text == Garvanex.Shell.Properties.Resources.EventActionRulesTableViewModel_Action_SelectServer);
                // The button must be at least as wide as its caption measured in its own font; on
                // failure the message gives the actual width.
                Assert.True(button.Width >= TextRenderer.MeasureText(button.Text, button.Font).Width, button.Width + " px");
            }, new License { Type = LicenseTypes.Subscription, FeatureFlags = LicenseFeatures.EventNotificationRules });
        }

        /// <summary>
        /// Looks the object up by id in the session's data and reads its title through IResource,
        /// so T must be a type that carries one.
        /// </summary>
        private static string Title<T>(int id) where T : class, ICSObject
        {
            return ((IResource)Globals.CurrentSession.DataReader.GetData<T>()[id]).Title;
        }

        /// <summary>Import from XML: the groups of an exported configuration are created on the server.</summary>
        [Fact]
        public void ImportFromXmlCreatesTheExportedObjects()
        {
            // A GUID in the name keeps runs from sharing a file.
            var path = Path.Combine(Path.GetTempPath(), "cynotec-export-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // The XML is written before the main view starts, with ids 5001 and 5002 for the
                // two groups.
                Garvanex.Migration.Tools.ExportConfigurationToXml(path, new ICSObject[] { new UserGroup { Id = 5001, Title = "Night shift" }, new UserGroup { Id = 5002, Title = "Day shift" } });
                WithMainView(mainView =>
                {
                    // The file dialog is answered with the exported path; the import is judged
                    // only by the groups the data reader lists afterwards.
                    ResourceTextTests.WithFileDialogs(() => mainView.MainViewModel.ImportConfigurationFromXmlCommand.Execute(null), dialog => Accept(dialog, path));
                    var titles = Globals.CurrentSession.DataReader.GetData<UserGroup>().Values.Select(x => x.Title).ToList();
                    Assert.Contains("Night shift", titles);
                    Assert.Contains("Day shift", titles);
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Import from a database file: a file that is no configuration file is refused with a warning; a backup of
        /// the server holding two groups since deleted lists them to create, and Yes creates them again.
        /// </summary>
        [Fact]
        public void ImportFromADatabaseFileCreatesWhatTheServerLacks()
        {
            var folder = Path.Combine(Path.GetTempPath(), "cynotec-import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var notes = Path.Combine(folder, "notes.db");
            var backup = Path.Combine(folder, "site.db");
            // notes.db has the expected extension but plain text content, which the import must
            // refuse.
            File.WriteAllText(notes, "not a configuration");
            try
            {
                WithMainView(mainView =>
                {
                    // The two groups are created, backed up into site.db and then deleted, so the
                    // backup holds groups the server lacks.
                    foreach (var title in new[] { "Night shift", "Day shift" })
                        StandInDataTests.Create(new UserGroup { Id = -1, Title = title });
                    InformationHelper.BackupConfiguration(backup, null, BackupFileGroup.Configuration, null);
                    var request = new UpdateRequest();
                    // Only groups whose titles end in " shift" are deleted, so any other groups of
                    // the seed stay.
                    foreach (var group in Globals.CurrentSession.DataReader.GetData<UserGroup>().Values.Where(x => x.Title.EndsWith(" shift")))
                        request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Delete, group));
                    Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);

                    var warning = "";
                    // The file dialog picks notes.db; the form shown next is read by joining the
                    // text of all its controls, then closed.
                    StandInDataTests.WithDialogs(() => ResourceTextTests.WithFileDialogs(() => mainView.MainViewModel.ImportConfigurationFromSqliteCommand.Execute(null), dialog => Accept(dialog, notes)),
                        form => { warning = string.Join(" ", All(form).Select(x => x.Text)); form.Close(); });
                    Assert.Contains(Garvanex.Shell.Properties.Resources.ImportHelpers_ImportFromSqlite_Incorrect_file_specified, warning);

                    // The three callbacks answer, in the order given, the forms this import shows:
                    // OK, then Yes to create the listed groups, then nothing.
                    StandInDataTests.WithDialogs(() => ResourceTextTests.WithFileDialogs(() => mainView.MainViewModel.ImportConfigurationFromSqliteCommand.Execute(null), dialog => Accept(dialog, backup)),
                        form => Click(form, "OK"),
                        form => form.DialogResult = DialogResult.Yes,
                        form => { });
                    var titles = Globals.CurrentSession.DataReader.GetData<UserGroup>().Values.Select(x => x.Title).ToList();
                    Assert.Contains("Night shift", titles);
                    Assert.Contains("Day shift", titles);
                });
            }
            finally
            {
                // A recursive delete removes the folder with both database files.
                Directory.Delete(folder, true);
            }
        }
    }
}
