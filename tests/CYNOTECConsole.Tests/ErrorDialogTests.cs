/*
 * Raises an exception through 150 nested calls so that its stack trace is long, then shows it with
 * the console's exception dialog. A DialogShowing handler runs when the dialog has shown: it
 * records the dialog's bounds and each button's screen rectangle, then clicks Ignore so the modal
 * call returns. The test then checks three things: the window lies in the primary screen's working
 * area, there are exactly three buttons, and every button lies inside the window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>The error dialog the console shows for an unexpected exception (BootStrapper: ShowExceptionDialog).</summary>
    public class ErrorDialogTests
    {
        /// <summary>
        /// Returns the exception that Throw raises at the given depth; for example, 150 gives a
        /// trace with 151 Throw frames above this method.
        /// </summary>
        private static Exception Thrown(int depth)
        {
            try
            {
                Throw(depth);
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }

        private static void Throw(int depth)
        {
            if (depth == 0) throw new InvalidOperationException("Something failed");
            Throw(depth - 1);
        }

        [Fact]
        public void ALongStackTraceStillFitsTheScreenWithItsButtons()
        {
            var screen = Screen.PrimaryScreen.WorkingArea;
            Rectangle window = Rectangle.Empty;
            var buttons = new Rectangle[0];
            EventHandler<DialogUtils.DialogShowingEventArgs> handler = (s, e) => e.Form.Shown += (x, y) =>
            {
                window = e.Form.Bounds;
                // Searches every nested control, not only the form's direct children; Single below
                // fails unless exactly one button answers Ignore.
                var found = e.Form.Controls.Cast<Control>().SelectMany(All).OfType<Button>().ToList();
                buttons = found.Select(b => b.RectangleToScreen(b.ClientRectangle)).ToArray();
                found.Single(b => b.DialogResult == DialogResult.Ignore).PerformClick();
            };
            DialogUtils.DialogShowing += handler;
            try
            {
                Assert.Equal(DialogResult.Ignore, Thrown(150).ShowExceptionDialog("Error"));
            }
            finally
            {
                // The handler is detached even when the dialog call fails, so later dialogs in the
                // run are not handled by it.
                DialogUtils.DialogShowing -= handler;
            }
            Assert.True(screen.Contains(window), window + " is not inside " + screen);
            Assert.Equal(3, buttons.Length);
            Assert.All(buttons, b => Assert.True(window.Contains(b), b + " is not inside " + window));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            yield return control;
            foreach (Control child in control.Controls)
                foreach (var inner in All(child))
                    yield return inner;
        }
    }
}
