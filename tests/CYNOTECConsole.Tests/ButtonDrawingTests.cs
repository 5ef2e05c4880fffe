using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>Buttons of the console that a user must be able to see and read.</summary>
    public class ButtonDrawingTests
    {
        /// <summary>
        /// The user-group dialog's Delete (an image button with a blank icon in a transparent panel) shows its whole
        /// caption on the colour behind the panel, not on a cleared (black) background.
        /// </summary>
        [Fact]
        public void TheUserGroupDeleteButtonShowsItsWholeCaptionOnTheBackgroundBehindIt()
        {
            using (var form = new Form { ClientSize = new Size(700, 300), BackColor = Color.Beige })
            {
                // Transparent, as the quick setup dialog shows it (its Delete was drawn black there): the form shows through.
                var view = new UserGroupTableView { Dock = DockStyle.Fill, BackColor = Color.Transparent };
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                var delete = All(view).OfType<Garvanex.Controls.Controls.GarvanexIconButton>().Single(x => x.Name == "_delete");
                Assert.Equal("Delete", delete.Text);
                Assert.True(delete.Width >= TextRenderer.MeasureText(delete.Text, delete.Font).Width + delete.Padding.Horizontal,
                    "Delete is " + delete.Width + " px wide");
                var behind = delete.Parent;
                while (behind.BackColor.A < 255) behind = behind.Parent;
                using (var bitmap = new Bitmap(delete.Width, delete.Height))
                {
                    delete.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    Assert.Equal(behind.BackColor.ToArgb(), bitmap.GetPixel(1, 1).ToArgb());
                }
            }
        }

        /// <summary>A question with Yes, No and Cancel (the users step's "create groups first?") shows them on one row.</summary>
        [Fact]
        public void AQuestionWithCancelKeepsItsThreeButtonsOnOneRow()
        {
            var buttons = new Rectangle[0];
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) => e.Form.Shown += (x, y) =>
            {
                var found = All(e.Form).OfType<Button>().ToList();
                buttons = found.Select(b => e.Form.RectangleToClient(b.RectangleToScreen(b.ClientRectangle))).ToArray();
                found.Single(b => b.DialogResult == DialogResult.Cancel).PerformClick();
            };
            DialogUtils.DialogShowing += handler;
            try
            {
                var info = new Garvanex.Views.GarvanexSimpleInfoViewModel("Users", Garvanex.ImageType.User, "Groups", "Create groups first?");
                Assert.Equal(DialogResult.Cancel, DialogUtils.ShowQuestion("Create user groups?", true, info));
            }
            finally
            {
                DialogUtils.DialogShowing -= handler;
            }
            Assert.Equal(3, buttons.Length);
            Assert.Single(buttons.Select(b => b.Top).Distinct());
            Assert.All(buttons, b => Assert.True(b.Left >= 0, b + " starts left of the window"));
        }

        /// <summary>
        /// A new device's model "…" (the button of an editor row, as high as its text box) shows its caption: the
        /// button drawn as the dialog shows it holds its dark text.
        /// </summary>
        [Fact]
        public void APickersDotsButtonShowsItsCaption()
        {
            var textPixels = -1;
            StandInDataTests.InSession(() => StandInDataTests.WithDialogs(
                () => Garvanex.Shell.Views.Common.Utils.CreateResource<CentralServer.Device>(new Garvanex.Shell.Views.DetailViews.ResourceContext()),
                form =>
                {
                    var dots = All(All(form).First(x => x.Name == "_modelEdit")).OfType<DevExpress.XtraEditors.SimpleButton>().First();
                    Assert.Equal("...", dots.Text);
                    using (var bitmap = new Bitmap(dots.Width, dots.Height))
                    {
                        dots.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                        // Inside its 3D border the button is its face colour but for its text, dark in an enabled button.
                        textPixels = Enumerable.Range(3, bitmap.Width - 6).SelectMany(x => Enumerable.Range(3, bitmap.Height - 6)
                            .Select(y => bitmap.GetPixel(x, y))).Count(x => x.GetBrightness() < 0.4);
                    }
                    StandInDataTests.Editor(form).CancelCommand.Execute(null);
                }));
            Assert.True(textPixels > 0, "the \"...\" button shows no text");
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var inner in All(child)) yield return inner;
            }
        }
    }
}
