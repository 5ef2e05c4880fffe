using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>Buttons of the quick setup that a user must be able to see and read.</summary>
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
