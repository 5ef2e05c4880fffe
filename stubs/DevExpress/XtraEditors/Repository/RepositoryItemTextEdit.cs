// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemTextEdit (DevExpress WinForms is not served by any registry).
// Settings of a one-line text editor: mask, length, password char, prompt shown while empty.

using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemTextEdit : RepositoryItem {
		private int _maxLength;
		private bool _useSystemPasswordChar;
		private char _passwordChar;
		private CharacterCasing _characterCasing;
		private string _nullValuePrompt = string.Empty;

		public RepositoryItemTextEdit() {
			Mask = new MaskProperties();
		}

		public MaskProperties Mask { get; }

		public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnPropertiesChanged(); } }
		public bool UseSystemPasswordChar { get { return _useSystemPasswordChar; } set { _useSystemPasswordChar = value; OnPropertiesChanged(); } }
		public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; OnPropertiesChanged(); } }
		public CharacterCasing CharacterCasing { get { return _characterCasing; } set { _characterCasing = value; OnPropertiesChanged(); } }
		public string NullValuePrompt { get { return _nullValuePrompt; } set { _nullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); } }
		public bool NullValuePromptShowForEmptyValue { get; set; }
		public bool ShowNullValuePromptWhenFocused { get; set; }
		public bool ValidateOnEnterKey { get; set; }
		public bool UseReadOnlyAppearance { get; set; } = true;
		public bool AutoWidth { get; set; }
		public bool HideSelection { get; set; } = true;

		/// <summary>
		/// Copies only these fields and the mask's type and edit mask. DevExpress's Assign also
		/// copies the other settings, such as AutoWidth, HideSelection and the NullValuePrompt
		/// flags. The fields are written directly, so their setters' OnPropertiesChanged calls do
		/// not run.
		/// </summary>
		public override void Assign(RepositoryItem item) {
			var source = item as RepositoryItemTextEdit;
			if (source != null) {
				_maxLength = source.MaxLength;
				_useSystemPasswordChar = source.UseSystemPasswordChar;
				_passwordChar = source.PasswordChar;
				_characterCasing = source.CharacterCasing;
				_nullValuePrompt = source.NullValuePrompt;
				Mask.MaskType = source.Mask.MaskType;
				Mask.EditMask = source.Mask.EditMask;
			}
			base.Assign(item);
		}
	}
}
