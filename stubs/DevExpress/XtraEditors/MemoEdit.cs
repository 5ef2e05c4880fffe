// Stand-in for the DevExpress type DevExpress.XtraEditors.MemoEdit (DevExpress WinForms is not served by any registry).
// A multi-line text editor; with Properties.LinesCount set it is as high as that many lines.

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class MemoEdit : TextEdit {
		public MemoEdit() {
			Properties.AutoHeight = false;
			Size = new System.Drawing.Size(100, 96);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMemoEdit Properties {
			get { return (RepositoryItemMemoEdit)base.Properties; }
		}

		public string[] Lines {
			get { return MaskBox.Lines; }
			set { EditValue = string.Join(System.Environment.NewLine, value); }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemMemoEdit();
		}

		protected override Control CreateEditorControl() {
			var box = (TextBox)base.CreateEditorControl();
			box.Multiline = true;
			box.AcceptsReturn = true;
			box.ScrollBars = ScrollBars.Vertical;
			box.WordWrap = true;
			// Mono's multi-line text box wraps its lines too narrow when its window is made: they are wrapped anew.
			box.HandleCreated += (s, e) => {
				if (!box.WordWrap) return;
				box.WordWrap = false;
				box.WordWrap = true;
			};
			return box;
		}

		protected override int GetAutoHeight() {
			var lines = Properties.LinesCount > 0 ? Properties.LinesCount : Properties.PreferredHeightLinesCount > 0 ? Properties.PreferredHeightLinesCount : 1;
			return lines * Font.Height + 8;
		}

		protected override void OnSizeChanged(System.EventArgs e) {
			base.OnSizeChanged(e);
			// Mono's multi-line text box goes back to the last height set on it when its window is made
			// (a docked fill does not count), so it is given the height it fills.
			if (MaskBox != null) MaskBox.Height = ClientSize.Height;
		}

		protected override void ApplyProperties() {
			base.ApplyProperties();
			if (MaskBox == null) return;
			MaskBox.ScrollBars = Properties.ScrollBars;
			MaskBox.WordWrap = Properties.WordWrap;
			MaskBox.AcceptsReturn = Properties.AcceptsReturn;
			MaskBox.AcceptsTab = Properties.AcceptsTab;
			if (Properties.LinesCount > 0 && Parent != null) Height = GetAutoHeight();
		}
	}
}
