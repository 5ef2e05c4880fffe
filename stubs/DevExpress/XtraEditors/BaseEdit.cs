// Stand-in for the DevExpress type DevExpress.XtraEditors.BaseEdit (DevExpress WinForms is not served by any registry).
// An editor control: it holds an EditValue, shows it in a WinForms control inside it, and raises EditValueChanging
// (which may cancel) and EditValueChanged (at once, or after a pause when Properties.EditValueChangedFiringMode is Buffered).

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class BaseEdit : Control, ISupportInitialize {
		private readonly RepositoryItem _properties;
		private object _editValue;
		private StyleController _styleController;
		private Timer _bufferTimer;
		private string _errorText = string.Empty;
		private PictureBox _errorIcon;
		private bool _updating;

		/// <summary>The designer brackets its settings with these; the stand-in has nothing to defer.</summary>
		public virtual void BeginInit() {
		}

		public virtual void EndInit() {
		}

		public BaseEdit() {
			_properties = CreateRepositoryItem();
			_properties.OwnerEdit = this;
			_properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			Size = new Size(100, 20);
		}

		public event EventHandler EditValueChanged;
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler Modified;

		/// <summary>The settings of this editor; each editor kind returns its own RepositoryItem type.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItem Properties {
			get { return _properties; }
		}

		public UserLookAndFeel LookAndFeel {
			get { return _properties.LookAndFeel; }
		}

		public virtual object EditValue {
			get { return _editValue; }
			set { SetEditValue(value, false); }
		}

		/// <summary>The old value while EditValueChanging runs.</summary>
		public object OldEditValue { get; private set; }

		public bool IsModified { get; set; }

		public bool ReadOnly {
			get { return _properties.ReadOnly; }
			set { _properties.ReadOnly = value; }
		}

		/// <summary>While set, an error icon at the editor's left edge tells it (as its tooltip); the editor keeps its size.</summary>
		public string ErrorText {
			get { return _errorText; }
			set {
				_errorText = value ?? string.Empty;
				if (_errorIcon == null && _errorText.Length > 0) {
					_errorIcon = new PictureBox { Dock = DockStyle.Left, Width = 16, SizeMode = PictureBoxSizeMode.Zoom, Image = SystemIcons.Error.ToBitmap() };
					Controls.Add(_errorIcon);
				}
				if (_errorIcon == null) return;
				_errorIcon.Visible = _errorText.Length > 0;
				ErrorToolTip.SetToolTip(_errorIcon, _errorText);
			}
		}

		private static readonly ToolTip ErrorToolTip = new ToolTip { ShowAlways = true };

		public StyleController StyleController {
			get { return _styleController; }
			set {
				_styleController = value;
				if (value != null) value.Appearance.AssignTo(_properties.Appearance);
			}
		}

		public override string Text {
			get { return _properties.GetDisplayText(_editValue); }
			set { EditValue = value; }
		}

		/// <summary>Checks the value; true when the editor holds no error text.</summary>
		public virtual bool DoValidate() {
			var e = new CancelEventArgs();
			OnValidating(e);
			if (e.Cancel) return false;
			OnValidated(EventArgs.Empty);
			return string.IsNullOrEmpty(_errorText);
		}

		protected virtual RepositoryItem CreateRepositoryItem() {
			return new RepositoryItem();
		}

		/// <summary>Sets the value; fromUser says the user typed or picked it (marks the editor modified).</summary>
		protected internal bool SetEditValue(object value, bool fromUser) {
			if (Equals(_editValue, value)) return true;
			var changing = new ChangingEventArgs(_editValue, value);
			OldEditValue = _editValue;
			EditValueChanging?.Invoke(this, changing);
			if (changing.Cancel) {
				UpdateEditorControl();
				return false;
			}
			_editValue = changing.NewValue;
			if (!_updating) {
				_updating = true;
				try {
					UpdateEditorControl();
				} finally {
					_updating = false;
				}
			}
			if (fromUser) {
				IsModified = true;
				Modified?.Invoke(this, EventArgs.Empty);
			}
			if (fromUser && _properties.EditValueChangedFiringMode == EditValueChangedFiringMode.Buffered) {
				StartBufferTimer();
			} else {
				RaiseEditValueChanged();
			}
			return true;
		}

		/// <summary>True while the editor is writing its value into its inner control (so that control's events are not taken as typing).</summary>
		protected bool IsUpdatingEditorControl {
			get { return _updating; }
		}

		/// <summary>Shows the current EditValue in the inner control.</summary>
		protected virtual void UpdateEditorControl() {
			Invalidate();
		}

		/// <summary>Runs code that writes the inner control, marking it as the editor's own change.</summary>
		protected void UpdatingEditorControl(Action action) {
			var was = _updating;
			_updating = true;
			try {
				action();
			} finally {
				_updating = was;
			}
		}

		protected virtual void OnPropertiesChanged() {
			_properties.Appearance.ApplyTo(this);
			UpdateEditorControl();
		}

		protected virtual void OnEditValueChanged() {
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			_properties.RaiseEditValueChanged(EventArgs.Empty);
		}

		private void RaiseEditValueChanged() {
			StopBufferTimer();
			OnEditValueChanged();
		}

		private void StartBufferTimer() {
			if (_bufferTimer == null) {
				_bufferTimer = new Timer();
				_bufferTimer.Tick += (s, e) => RaiseEditValueChanged();
			}
			_bufferTimer.Stop();
			_bufferTimer.Interval = Math.Max(1, _properties.EditValueChangedDelay);
			_bufferTimer.Start();
		}

		private void StopBufferTimer() {
			_bufferTimer?.Stop();
		}

		protected override void OnLeave(EventArgs e) {
			if (_bufferTimer != null && _bufferTimer.Enabled) RaiseEditValueChanged();
			base.OnLeave(e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_bufferTimer?.Dispose();
				_properties.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
