// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItem (DevExpress WinForms is not served by any registry).
// The settings of an editor (its "Properties"): shared by an editor control, or by a grid column that edits with it.
// Changing a setting raises PropertiesChanged, and the owning editor applies it to its WinForms control.

using System;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItem : Component, ISupportInitialize {
		/// <summary>Whether the editor shows a changed value in the changed-field colour (the Garvanex editors' option).</summary>
		public bool UseChangedBackColor { get; set; }

		/// <summary>Whether the editor sizes its height to its content.</summary>
		public bool AutoSize { get; set; }

		private bool _readOnly;
		private bool _autoHeight = true;
		private string _nullText = string.Empty;
		private int _initCount;

		public RepositoryItem() {
			Appearance = new AppearanceObject();
			AppearanceReadOnly = new AppearanceObject();
			AppearanceDisabled = new AppearanceObject();
			AppearanceFocused = new AppearanceObject();
			LookAndFeel = new UserLookAndFeel(this);
			Appearance.Changed += (s, e) => OnPropertiesChanged();
		}

		/// <summary>Raised when a setting changes, so the editor that owns these settings can apply it.</summary>
		public event EventHandler PropertiesChanged;
		public event EventHandler EditValueChanged;

		public AppearanceObject Appearance { get; }
		public AppearanceObject AppearanceReadOnly { get; }
		public AppearanceObject AppearanceDisabled { get; }
		public AppearanceObject AppearanceFocused { get; }
		public UserLookAndFeel LookAndFeel { get; }

		/// <summary>The editor control these settings belong to; null for a grid column's editor settings.</summary>
		public BaseEdit OwnerEdit { get; internal set; }

		public string Name { get; set; }
		public object Tag { get; set; }
		public bool AllowFocused { get; set; } = true;
		public BorderStyles BorderStyle { get; set; }
		public ExportMode ExportMode { get; set; }
		public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
		public int EditValueChangedDelay { get; set; } = 500;

		public bool ReadOnly {
			get { return _readOnly; }
			set { _readOnly = value; OnPropertiesChanged(); }
		}

		public bool AutoHeight {
			get { return _autoHeight; }
			set { _autoHeight = value; OnPropertiesChanged(); }
		}

		public string NullText {
			get { return _nullText; }
			set { _nullText = value ?? string.Empty; OnPropertiesChanged(); }
		}

		public bool IsLoading {
			get { return _initCount > 0; }
		}

		public virtual void BeginInit() {
			_initCount++;
		}

		public virtual void EndInit() {
			if (_initCount > 0) _initCount--;
			if (_initCount == 0) OnPropertiesChanged();
		}

		/// <summary>The text shown for a value: NullText for null, else the value's own text.</summary>
		public virtual string GetDisplayText(object editValue) {
			if (editValue == null || editValue == DBNull.Value) return NullText;
			return Convert.ToString(editValue);
		}

		/// <summary>Copies these settings into another item of the same kind (used when an editor is made for a grid cell).</summary>
		public virtual void Assign(RepositoryItem item) {
			if (item == null) return;
			_readOnly = item.ReadOnly;
			_autoHeight = item.AutoHeight;
			_nullText = item.NullText;
			AllowHtmlDraw = item.AllowHtmlDraw;
			item.Appearance.AssignTo(Appearance);
			OnPropertiesChanged();
		}

		protected internal virtual void RaiseEditValueChanged(EventArgs e) {
			EditValueChanged?.Invoke(OwnerEdit ?? (object)this, e);
		}

		protected virtual void OnPropertiesChanged() {
			if (IsLoading) return;
			PropertiesChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
