using System.Windows.Forms;
using Xunit;

namespace CYNOTECConsole.Tests
{
    /// <summary>
    /// Escape closes a dialog that has a way to cancel, as the console opens it, also when its view names no cancel
    /// button.
    /// </summary>
    [Collection("central server")]
    public class EscapeClosesDialogTests
    {
        /// <summary>The automated backup dialog (Tools menu) closes on Escape pressed in its first box.</summary>
        [Fact]
        public void EscapeClosesTheAutomatedBackupDialog()
        {
            DialogLayoutTests.WithMainView(mainView =>
            {
                var faults = DialogLayoutTests.ShowAndCheck(() => mainView.MainViewModel.AutomatedBackupConfigurationCommand.Execute(null), (dialog, found) =>
                {
                    Control focused = dialog;
                    while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                        focused = ((ContainerControl)focused).ActiveControl;
                    // The key as the message loop hands it to the focused control.
                    var key = Message.Create(focused.Handle, 0x100, (System.IntPtr)Keys.Escape, System.IntPtr.Zero);
                    focused.PreProcessMessage(ref key);
                });
                Assert.True(faults.Count == 1, string.Join("\n", faults));
            });
        }
    }
}
