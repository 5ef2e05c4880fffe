// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit (DevExpress WinForms is not served by any registry).
// Settings of a text editor with buttons beside its text.

using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
		private TextEditStyles _textEditStyle;

		public RepositoryItemButtonEdit() {
			Buttons = new EditorButtonCollection();
			Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
		}

		public event ButtonPressedEventHandler ButtonClick;

		public EditorButtonCollection Buttons { get; }

		public TextEditStyles TextEditStyle { get { return _textEditStyle; } set { _textEditStyle = value; OnPropertiesChanged(); } }

		protected internal virtual void RaiseButtonClick(ButtonPressedEventArgs e) {
			ButtonClick?.Invoke(OwnerEdit ?? (object)this, e);
		}
	}
}
