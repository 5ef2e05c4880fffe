using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace CYNOTECWizards.Tests
{
    /// <summary>
    /// The free full-HD licence request form as the program opens it (/managelicense, a vendor with the free offer): its
    /// required fields show their errors without moving the form's labels and boxes.
    /// </summary>
    [Collection("Local server")]
    public class RequiredFieldErrorTests
    {
        [Fact]
        public void RequestFormKeepsItsLayoutWhileItsRequiredFieldsShowErrors()
        {
            using (new LocalServer("SYS_PT_DEMO", vendor: "FINF"))
                WizardLabelsTests.AssertNone(WizardLabelsTests.FaultsOfPages(new[] { "/managelicense" }, page =>
                {
                    var firstName = (TextEdit)page.Controls.Find("_firstName", true).Single();
                    var label = page.Controls.Find("garvanexLabel1", true).Single();
                    Assert.NotEqual("", firstName.ErrorText);
                    var labelBounds = label.Bounds;
                    var boxBounds = firstName.Bounds;

                    foreach (var name in new[] { "_firstName", "_lastName", "_email" })
                        ((TextEdit)page.Controls.Find(name, true).Single()).MaskBox.Text = "ada@example.org";
                    Application.DoEvents();

                    Assert.Equal("", firstName.ErrorText);
                    Assert.Equal(labelBounds, label.Bounds);
                    Assert.Equal(boxBounds, firstName.Bounds);
                }));
        }
    }
}
