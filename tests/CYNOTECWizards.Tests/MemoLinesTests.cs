using System.Linq;
using Garvanex.Controls.UserControls;
using Garvanex.Wizards.BackupRestore;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The backup's description box as the program shows it (/backuprestore, Next to the backup options): the text
    /// box fills the memo, several lines high.
    /// </summary>
    [Collection("Local server")]
    public class MemoLinesTests
    {
        [Fact]
        public void BackupDescriptionShowsSeveralLines()
        {
            using (new LocalServer("LocalSiteServer"))
                WizardLabelsTests.AssertNone(WizardLabelsTests.FaultsOfPages(new[] { "/backuprestore" }, x =>
                {
                    ((BackupRestoreViewModel)((BackupRestoreDialogView)x).ViewModel).NextCommand.Execute(null);
                    System.Windows.Forms.Application.DoEvents();
                    var memo = ((GarvanexMemoBox)x.Controls.Find("_description", true).Single(c => c.Visible)).MemoEdit;
                    memo.MaskBox.Text = "first\r\nsecond\r\nthird";
                    System.Windows.Forms.Application.DoEvents();

                    Assert.Equal(memo.ClientSize.Height, memo.MaskBox.Height);
                    Assert.True(memo.MaskBox.Height >= 3 * memo.MaskBox.Font.Height, memo.MaskBox.Height + " px");
                    Assert.Equal("first\r\nsecond\r\nthird", memo.EditValue);
                }));
        }
    }
}
