extern alias activationserver;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.UserControls;
using Garvanex.Wizards.BackupRestore;
using Xunit;
using ActivationServerHost = activationserver::ActivationServer.ActivationServerHost;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// Memos as the program shows them: several lines high, their text box filling them, lines wrapped at the box's
    /// width.
    /// </summary>
    [Collection("Local server")]
    public class MemoLinesTests
    {
        /// <summary>The backup's description box (/backuprestore, Next to the backup options) takes several typed lines.</summary>
        [Fact]
        public void BackupDescriptionShowsSeveralLines()
        {
            using (new LocalServer("LocalSiteServer"))
                WizardLabelsTests.AssertNone(WizardLabelsTests.FaultsOfPages(new[] { "/backuprestore" }, x =>
                {
                    ((BackupRestoreViewModel)((BackupRestoreDialogView)x).ViewModel).NextCommand.Execute(null);
                    Application.DoEvents();
                    var memo = ((GarvanexMemoBox)x.Controls.Find("_description", true).Single(c => c.Visible)).MemoEdit;
                    memo.MaskBox.Text = "first\r\nsecond\r\nthird";
                    Application.DoEvents();

                    Assert.Equal(memo.ClientSize.Height, memo.MaskBox.Height);
                    Assert.True(memo.MaskBox.Height >= 3 * memo.MaskBox.Font.Height, memo.MaskBox.Height + " px");
                    Assert.Equal("first\r\nsecond\r\nthird", memo.EditValue);
                }));
        }

        /// <summary>
        /// The free full-HD request refused (/managelicense, the form filled in, Activate): the summary of the request
        /// keeps a short line on one line.
        /// </summary>
        [Fact]
        public void RefusedRequestSummaryWrapsAtTheBoxWidth()
        {
            using (new LocalServer("SYS_PT_DEMO", vendor: "FINF"))
            using (var server = new ActivationServerHost())
            {
                server.Start();
                WizardLabelsTests.AssertNone(WizardLabelsTests.FaultsOfPages(new[] { "/managelicense" }, x =>
                {
                    foreach (var name in new[] { "_firstName", "_lastName", "_email" })
                        ((TextEdit)x.Controls.Find(name, true).Single()).MaskBox.Text = name == "_email" ? "ada@example.org" : "Ada";
                    ((IButtonControl)x.Controls.Find("_activate", true).Single()).PerformClick();
                    WizardLabelsTests.Until(() => x.Controls.Find("_request", true).Any(c => c.Visible && c.Text.Length > 0));
                    Application.DoEvents();

                    var box = ((MemoEdit)x.Controls.Find("_request", true).Single(c => c.Visible)).MaskBox;
                    Assert.StartsWith("Name: Ada Ada", box.Text);
                    Assert.Equal(box.GetLineFromCharIndex(0), box.GetLineFromCharIndex("Name: Ada Ada".Length - 1));
                }));
            }
        }
    }
}
