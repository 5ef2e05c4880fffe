// Stand-in for the DevExpress type DevExpress.XtraEditors.CheckEdit (DevExpress WinForms is not served by any registry).
// A check box (or, with CheckStyle Radio, a radio button) showing Properties.Caption. Its EditValue is a bool;
// a radio-style edit with a RadioGroupIndex clears the other edits of that group beside it when it is checked.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class CheckEdit : BaseEdit {
		private ButtonBase _box;

		public CheckEdit() {
			base.EditValue = false;
			CreateBox();
		}

		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemCheckEdit Properties {
			get { return (RepositoryItemCheckEdit)base.Properties; }
		}

		/// <summary>
		/// Checked and CheckState read EditValue only as a bool, and any other non-null value
		/// counts as unchecked; the real CheckEdit maps EditValue through ValueChecked,
		/// ValueUnchecked and ValueGrayed of its properties.
		/// </summary>
		public bool Checked {
			get { return EditValue is bool && (bool)EditValue; }
			set { EditValue = value; }
		}

		public CheckState CheckState {
			get { return EditValue is bool ? ((bool)EditValue ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate; }
			set { EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked); }
		}

		public override string Text {
			get { return Properties.Caption; }
			set { Properties.Caption = value; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemCheckEdit();
		}

		protected override void OnEditValueChanged() {
			base.OnEditValueChanged();
			CheckedChanged?.Invoke(this, EventArgs.Empty);
			CheckStateChanged?.Invoke(this, EventArgs.Empty);
			if (Checked && Properties.CheckStyle == CheckStyles.Radio && Properties.RadioGroupIndex >= 0 && Parent != null) {
				foreach (Control sibling in Parent.Controls) {
					var other = sibling as CheckEdit;
					if (other != null && other != this && other.Properties.CheckStyle == CheckStyles.Radio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) {
						other.Checked = false;
					}
				}
			}
		}

		protected override void UpdateEditorControl() {
			if (_box == null) return;
			UpdatingEditorControl(() => {
				var checkBox = _box as CheckBox;
				if (checkBox != null) checkBox.CheckState = CheckState;
				var radio = _box as RadioButton;
				if (radio != null) radio.Checked = Checked;
			});
		}

		protected override void OnPropertiesChanged() {
			var wantRadio = Properties.CheckStyle == CheckStyles.Radio;
			if (_box == null || (_box is RadioButton) != wantRadio) CreateBox();
			_box.Text = Properties.Caption;
			_box.Enabled = !Properties.ReadOnly;
			var appearance = Properties.Appearance;
			if (appearance.Options.UseFont && appearance.Font != null) _box.Font = appearance.Font;
			if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) _box.ForeColor = appearance.ForeColor;
			base.OnPropertiesChanged();
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
		}

		public override Size GetPreferredSize(Size proposedSize) {
			return _box != null ? _box.GetPreferredSize(proposedSize) : base.GetPreferredSize(proposedSize);
		}

		private void CreateBox() {
			if (_box != null) {
				Controls.Remove(_box);
				_box.Dispose();
			}
			if (Properties.CheckStyle == CheckStyles.Radio) {
				var radio = new RadioButton { AutoCheck = false };
				radio.Click += (s, e) => { if (!Properties.ReadOnly) SetEditValue(true, true); };
				_box = radio;
			} else {
				var checkBox = new CheckBox { AutoCheck = false, ThreeState = Properties.AllowGrayed };
				// A click here only toggles between checked and unchecked, even with AllowGrayed,
				// and a grayed box becomes checked; the real editor also steps through the grayed
				// state on clicks.
				checkBox.Click += (s, e) => { if (!Properties.ReadOnly) SetEditValue(!Checked, true); };
				_box = checkBox;
			}
			_box.Dock = DockStyle.Fill;
			_box.Text = Properties.Caption;
			_box.BackColor = Color.Transparent;
			_box.GotFocus += (s, e) => OnGotFocus(e);
			_box.LostFocus += (s, e) => OnLostFocus(e);
			_box.KeyDown += (s, e) => OnKeyDown(e);
			Controls.Add(_box);
			UpdateEditorControl();
		}
	}
}
