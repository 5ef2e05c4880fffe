// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.BaseView (DevExpress WinForms is not served by any registry).
// A view of a GridControl's data: it is attached to its grid control, reads the control's DataSource,
// and raises the mouse and keyboard events of the control it shows in.

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base {
	public abstract class BaseView : Component, ISupportInitialize {
		private GridControl _gridControl;
		private int _updateCount;
		private int _dataUpdateCount;
		private int _initCount;

		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event KeyPressEventHandler KeyPress;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;
		public event MouseEventHandler MouseMove;
		public event EventHandler MouseEnter;
		public event EventHandler MouseLeave;
		public event EventHandler GotFocus;
		public event EventHandler LostFocus;
		public event EventHandler DataSourceChanged;

		public string Name { get; set; } = string.Empty;
		public object Tag { get; set; }
		public string ViewCaption { get; set; } = string.Empty;

		/// <summary>The grid control this view belongs to.</summary>
		public GridControl GridControl {
			get { return _gridControl; }
			set {
				if (_gridControl == value) return;
				var old = _gridControl;
				_gridControl = value;
				if (old != null && old.MainView == this) old.MainView = null;
				if (value != null && !value.Views.Contains(this)) value.ViewCollection.Add(this);
				OnGridControlChanged(old);
			}
		}

		/// <summary>The data the view shows: its grid control's DataSource.</summary>
		public object DataSource {
			get { return _gridControl?.DataSource; }
		}

		public bool IsLoading {
			get { return _initCount > 0; }
		}

		public bool IsLockUpdate {
			get { return _updateCount > 0; }
		}

		public bool IsDataUpdateLocked {
			get { return _dataUpdateCount > 0; }
		}

		public virtual void BeginInit() {
			_initCount++;
		}

		public virtual void EndInit() {
			if (_initCount > 0) _initCount--;
			if (_initCount == 0) OnLoaded();
		}

		public virtual void BeginUpdate() {
			_updateCount++;
		}

		public virtual void EndUpdate() {
			if (_updateCount > 0) _updateCount--;
			if (_updateCount == 0) LayoutChanged();
		}

		public virtual void BeginDataUpdate() {
			_dataUpdateCount++;
		}

		public virtual void EndDataUpdate() {
			if (_dataUpdateCount > 0) _dataUpdateCount--;
			if (_dataUpdateCount == 0) RefreshData();
		}

		/// <summary>Reads the rows of the data source again.</summary>
		public abstract void RefreshData();

		/// <summary>Lays the view out again and repaints it.</summary>
		public virtual void LayoutChanged() {
		}

		public virtual void Invalidate() {
		}

		public virtual void Focus() {
		}

		protected virtual void PopulateColumnsCore() {
		}

		/// <summary>Called when the view starts or stops being shown by a grid control.</summary>
		protected internal virtual void OnGridControlChanged(GridControl oldGridControl) {
		}

		/// <summary>Called when the grid control's DataSource changes.</summary>
		protected internal virtual void OnDataSourceChanged() {
			DataSourceChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Called when the grid control shows this view (it became the MainView).</summary>
		protected internal virtual void OnShown() {
		}

		protected virtual void OnLoaded() {
			LayoutChanged();
		}

		protected internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
		protected internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
		protected internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
		protected internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
		protected internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
		protected internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
		protected internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
		protected internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
		protected internal void RaiseMouseEnter(EventArgs e) { MouseEnter?.Invoke(this, e); }
		protected internal void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
		protected internal void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }
		protected internal void RaiseLostFocus(EventArgs e) { LostFocus?.Invoke(this, e); }
	}
}
