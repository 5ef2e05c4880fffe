// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Commands.ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand (DevExpress WinForms is not served by any registry).
// Scrolls a rich-edit control by PhysicalOffset pixels.

namespace DevExpress.XtraRichEdit.Commands {
	public class ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand {
		private readonly RichEditControl _control;

		public ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand(RichEditControl control) {
			_control = control;
		}

		public int PhysicalOffset { get; set; }

		public void Execute() {
			_control.ScrollByPixels(PhysicalOffset);
		}
	}
}
