// Stand-in for the DevExpress type DevExpress.XtraEditors.TextEdit (DevExpress WinForms is not served by any registry).
// A one-line text editor on a WinForms text box (its MaskBox). What the user types becomes the EditValue
// (a string, or a decimal under a Numeric mask); a set EditValue is shown as its display text.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class TextEdit : BaseEdit {
		private readonly Control _editorControl;

		public TextEdit() {
			_editorControl = CreateEditorControl();
			_editorControl.Dock = DockStyle.Fill;
			Controls.Add(_editorControl);
			var maskBox = _editorControl as MaskBox;
			if (maskBox != null) {
				maskBox.Mask = Properties.Mask;
				maskBox.TextChanged += MaskBox_TextChanged;
				maskBox.KeyDown += (s, e) => OnKeyDown(e);
				maskBox.KeyPress += (s, e) => OnKeyPress(e);
				maskBox.KeyUp += (s, e) => OnKeyUp(e);
			}
			_editorControl.GotFocus += (s, e) => OnGotFocus(e);
			_editorControl.LostFocus += (s, e) => OnLostFocus(e);
			_editorControl.Click += (s, e) => OnClick(e);
			_editorControl.DoubleClick += (s, e) => OnDoubleClick(e);
			_editorControl.MouseDown += (s, e) => OnMouseDown(e);
			_editorControl.MouseUp += (s, e) => OnMouseUp(e);
			ApplyProperties();
			Height = GetAutoHeight();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTextEdit Properties {
			get { return (RepositoryItemTextEdit)base.Properties; }
		}

		/// <summary>The text box the user types in (null for editors that show a list instead).</summary>
		public MaskBox MaskBox {
			get { return _editorControl as MaskBox; }
		}

		/// <summary>The WinForms control inside this editor.</summary>
		protected Control EditorControl {
			get { return _editorControl; }
		}

		public int SelectionStart {
			get { return MaskBox != null ? MaskBox.SelectionStart : 0; }
			set { if (MaskBox != null) MaskBox.SelectionStart = value; }
		}

		public int SelectionLength {
			get { return MaskBox != null ? MaskBox.SelectionLength : 0; }
			set { if (MaskBox != null) MaskBox.SelectionLength = value; }
		}

		public string SelectedText {
			get { return MaskBox != null ? MaskBox.SelectedText : string.Empty; }
		}

		public void SelectAll() {
			MaskBox?.SelectAll();
		}

		public void ScrollToCaret() {
			MaskBox?.ScrollToCaret();
		}

		public new bool Focus() {
			return _editorControl.Focus();
		}

		public override bool Focused {
			get { return base.Focused || _editorControl.Focused || _editorControl.ContainsFocus; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemTextEdit();
		}

		protected virtual Control CreateEditorControl() {
			return new MaskBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
		}

		/// <summary>The height the editor takes when Properties.AutoHeight is on.</summary>
		protected virtual int GetAutoHeight() {
			return _editorControl.PreferredSize.Height;
		}

		/// <summary>The value the typed text stands for.</summary>
		protected virtual object ParseEditText(string text) {
			if (Properties.Mask.MaskType == MaskType.Numeric) {
				decimal number;
				if (string.IsNullOrEmpty(text)) return null;
				if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)) {
					if (EditValue is int) return (int)number;
					if (EditValue is long) return (long)number;
					if (EditValue is double) return (double)number;
					return number;
				}
				return EditValue;
			}
			return text;
		}

		/// <summary>The text shown for the value.</summary>
		protected virtual string FormatEditValue(object value) {
			if (value == null || value == DBNull.Value) return string.Empty;
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		protected override void UpdateEditorControl() {
			var maskBox = MaskBox;
			if (maskBox == null) return;
			var text = FormatEditValue(EditValue);
			if (maskBox.Text != text) {
				UpdatingEditorControl(() => {
					var mask = maskBox.Mask;
					maskBox.Mask = null;
					maskBox.Text = text;
					maskBox.Mask = mask;
					// A value put back while the user types keeps the caret after it, where typing goes on.
					if (maskBox.Focused) maskBox.SelectionStart = text.Length;
				});
			}
		}

		protected override void OnPropertiesChanged() {
			if (_editorControl == null) return;
			ApplyProperties();
			base.OnPropertiesChanged();
			if (Properties.AutoHeight && !(this is MemoEdit)) Height = GetAutoHeight();
		}

		protected virtual void ApplyProperties() {
			var maskBox = MaskBox;
			var properties = Properties;
			var appearance = properties.Appearance;
			if (appearance.Options.UseFont && appearance.Font != null) _editorControl.Font = appearance.Font;
			// A WinForms text box refuses a transparent BackColor, so any appearance colour with
			// an alpha below 255 is ignored here and the box keeps its colour. DevExpress paints
			// such a colour.
			if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty && appearance.BackColor.A == 255) _editorControl.BackColor = appearance.BackColor;
			if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) _editorControl.ForeColor = appearance.ForeColor;
			if (maskBox == null) return;
			maskBox.ReadOnly = properties.ReadOnly;
			// MaxLength 0 means no limit in DevExpress, but here it becomes 32767, the WinForms
			// text box default, so longer text is cut off.
			maskBox.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
			maskBox.UseSystemPasswordChar = properties.UseSystemPasswordChar;
			maskBox.PasswordChar = properties.PasswordChar;
			maskBox.CharacterCasing = properties.CharacterCasing;
			// Only NoBorder is told apart here. Every other BorderStyles value, such as Flat,
			// HotFlat or Style3D, gets the same single-line WinForms border, where DevExpress
			// draws each in its own way.
			maskBox.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			if (appearance.Options.UseTextOptions) {
				maskBox.TextAlign = appearance.TextOptions.HAlignment == Utils.HorzAlignment.Center ? HorizontalAlignment.Center
					: appearance.TextOptions.HAlignment == Utils.HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			}
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
			if (Properties != null && Properties.AutoHeight && !(this is MemoEdit) && _editorControl != null) height = GetAutoHeight();
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			if (!_editorControl.Focused) _editorControl.Focus();
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter && Properties.ValidateOnEnterKey) DoValidate();
		}

		private void MaskBox_TextChanged(object sender, EventArgs e) {
			if (IsUpdatingEditorControl) return;
			SetEditValue(ParseEditText(MaskBox.Text), true);
			OnTextChanged(EventArgs.Empty);
		}
	}
}
