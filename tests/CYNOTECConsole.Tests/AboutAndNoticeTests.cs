using System.Linq;
using DevExpress.XtraEditors;
using Garvanex.Shell.Views.Common;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The texts About and the update notice show: the branding's values, links and bold as text, no markup.</summary>
    [Collection("central server")]
    public class AboutAndNoticeTests
    {
        /// <summary>Tools → About names the product and shows its web site as the link's text.</summary>
        [Fact]
        public void AboutShowsTheProductNameAndItsWebSiteWithoutMarkup()
        {
            string program = null, license = null;
            StandInDataTests.InSession(() => StandInDataTests.WithDialogs(Utils.ShowAboutDialog, form =>
            {
                var labels = DialogLayoutTests.All(form).OfType<LabelControl>().ToList();
                program = labels.Single(x => x.Name == "_program").DisplayText;
                license = labels.Single(x => x.Name == "_license").DisplayText;
                form.Close();
            }));
            Assert.Equal("Garvanex CMS", program);
            Assert.Contains("Web: http://localhost:18980/", license);
            Assert.DoesNotContain("<", license);
        }

        /// <summary>The notice of a newer version shows where to read about it as the link's text, not as a tag.</summary>
        [Fact]
        public void TheUpdateNoticeShowsItsLinkWithoutTags()
        {
            var notice = Assert.Single(UpdateCheckTests.Check("99.0.0"));
            Assert.Contains("http://localhost:18980/", notice);
            Assert.DoesNotContain("<", notice);
        }
    }
}
