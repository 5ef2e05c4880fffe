// Stand-in for the DevExpress type DevExpress.XtraEditors.PopupBaseEdit (DevExpress WinForms is not served by any registry).
// An editor that picks its value from a drop-down list, on a WinForms drop-down combo box. Each kind supplies its
// entries (text and value); picking one sets the EditValue, and setting the EditValue selects its entry.

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class PopupBaseEdit : ButtonEdit {
		private List<PopupEntry> _entries = new List<PopupEntry>();

		public PopupBaseEdit() {
			var comboBox = ComboBox;
			comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
			comboBox.DropDown += (s, e) => OnPopup();
			comboBox.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
			comboBox.KeyDown += (s, e) => OnKeyDown(e);
			comboBox.KeyPress += (s, e) => OnKeyPress(e);
			RefreshEntries();
		}

		public event EventHandler Popup;
		public event EventHandler CloseUp;

		public new RepositoryItemPopupBase Properties {
			get { return (RepositoryItemPopupBase)base.Properties; }
		}

		/// <summary>Index of the selected entry, -1 for none.</summary>
		public int ItemIndex {
			get { return ComboBox.SelectedIndex; }
			set { if (value >= -1 && value < _entries.Count) ComboBox.SelectedIndex = value; }
		}

		protected ComboBox ComboBox {
			get { return (ComboBox)EditorControl; }
		}

		protected override bool ShowButtons {
			get { return false; }
		}

		protected override RepositoryItem CreateRepositoryItem() {
			return new RepositoryItemPopupBase();
		}

		protected override Control CreateEditorControl() {
			return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false };
		}

		/// <summary>The entries of the drop-down list: text shown and value it stands for.</summary>
		protected virtual IEnumerable<PopupEntry> GetEntries() {
			yield break;
		}

		/// <summary>Reads the entries again and selects the one of the current value.</summary>
		protected void RefreshEntries() {
			if (EditorControl == null) return;
			UpdatingEditorControl(() => {
				_entries = new List<PopupEntry>(GetEntries());
				var comboBox = ComboBox;
				comboBox.BeginUpdate();
				comboBox.Items.Clear();
				foreach (var entry in _entries) comboBox.Items.Add(entry);
				comboBox.EndUpdate();
			});
			UpdateEditorControl();
		}

		/// <summary>The entry at an index, or null.</summary>
		protected PopupEntry GetEntry(int index) {
			return index >= 0 && index < _entries.Count ? _entries[index] : null;
		}

		protected override void UpdateEditorControl() {
			if (EditorControl == null) return;
			var index = _entries.FindIndex(x => Equals(x.Value, EditValue));
			if (ComboBox.SelectedIndex != index) UpdatingEditorControl(() => ComboBox.SelectedIndex = index);
		}

		protected override void ApplyProperties() {
			base.ApplyProperties();
			if (EditorControl == null) return;
			ComboBox.Enabled = !Properties.ReadOnly;
			ComboBox.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
			if (Properties.PopupWidth > 0) ComboBox.DropDownWidth = Properties.PopupWidth;
		}

		protected override int GetAutoHeight() {
			return ComboBox.PreferredSize.Height;
		}

		protected virtual void OnPopup() {
			Popup?.Invoke(this, EventArgs.Empty);
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (IsUpdatingEditorControl || Properties.ReadOnly) {
				if (!IsUpdatingEditorControl) UpdateEditorControl();
				return;
			}
			var entry = GetEntry(ComboBox.SelectedIndex);
			SetEditValue(entry?.Value, true);
		}

		/// <summary>One entry of the drop-down list.</summary>
		protected class PopupEntry {
			public PopupEntry(string text, object value, object row) {
				Text = text;
				Value = value;
				Row = row;
			}

			public string Text { get; }
			public object Value { get; }
			public object Row { get; }

			public override string ToString() {
				return Text;
			}
		}
	}
}
