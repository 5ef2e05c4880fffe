using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Shell;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Xunit;
using Action = System.Action;
using static CYNOTECConsole.Tests.DialogLayoutTests;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Jobs that rest on the console's string table: format strings take the arguments their callers pass (an
    /// action editor builds its title from one), and file-dialog filters are filters (else the dialog never opens).
    /// </summary>
    [Collection("central server")]
    public class ResourceTextTests
    {
        /// <summary>Runs open; each file dialog it shows (Mono shows it as a form of its own) is handed to answer.</summary>
        internal static List<string> WithFileDialogs(Action open, Action<Form> answer)
        {
            var shown = new List<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && !shown.Contains(x) && x.GetType().FullName.EndsWith("+DialogForm"));
                if (dialog == null) return;
                shown.Add(dialog);
                answer(dialog);
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Dispose();
            }
            // What each dialog offered: its title and the file type it shows first.
            return shown.Select(x => x.Text + ": " + All(x).OfType<ComboBox>().First(c => c.Text.Contains("(")).Text).ToList();
        }

        [Fact]
        public void TheImportMenuItemsOpenTheirFileDialogs()
        {
            WithMainView(mainView =>
            {
                var offered = WithFileDialogs(() =>
                {
                    mainView.MainViewModel.ImportConfigurationFromXmlCommand.Execute(null);
                    mainView.MainViewModel.ImportConfigurationFromSqliteCommand.Execute(null);
                }, dialog => dialog.DialogResult = DialogResult.Cancel);
                Assert.Equal(2, offered.Count);
                Assert.Contains("(*.xml)", offered[0]);
                Assert.Contains("(*.db)", offered[1]);
            });
        }

        /// <summary>Export to CSV: the user names the file in the save dialog and the journal's rows are written to it.</summary>
        [Fact]
        public void ExportToCsvWritesTheJournalToTheChosenFile()
        {
            var path = Path.Combine(Path.GetTempPath(), "cynotec-journal-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                WithSession(() => WithUserJournal(view =>
                {
                    var offered = WithFileDialogs(() => Click(view, Resources.AuditJournal_Export_to_CSV), dialog =>
                    {
                        All(dialog).OfType<ComboBox>().First(x => x.Text.Length == 0).Text = path;
                        ((IButtonControl)dialog.AcceptButton).PerformClick();
                    });
                    Assert.Single(offered);
                    Assert.Contains("(*.csv)", offered[0]);
                }));
                // A header and the one journal entry the stand-in holds (the log-in).
                var lines = File.ReadAllLines(path);
                Assert.Equal(2, lines.Length);
                Assert.Contains("UserLoggedIn", lines[1]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// New with a bookmark action selected (as the actions table's New does) opens the action editor on a new
        /// bookmark action, whose page titles it from a format shared with the mail action (given two arguments).
        /// </summary>
        [Fact]
        public void ANewBookmarkActionOpensInTheActionEditor()
        {
            WithSession(() =>
            {
                var request = new UpdateRequest();
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Insert,
                    new CentralServer.Action { Title = "Bookmark on alarm", ActionType = ActionTypes.CreateBookmark, TargetId = Globals.CurrentSession.Server.Id }));
                Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);
                var action = Globals.CurrentSession.DataReader.GetData<CentralServer.Action>().Values.Single(x => x.Title == "Bookmark on alarm");

                // (Its layout is the editors' concern; here only that it opens.)
                Assert.Single(ShowAndCheck(() => Utils.CreateResource<CentralServer.Action>(new Garvanex.Shell.Views.DetailViews.ResourceContext { CopyFrom = action })), x => x.StartsWith("shown "));
            }, LicenseTypes.SmartCYNOTEC);
        }
    }
}
