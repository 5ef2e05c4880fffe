// Stand-in for the DevExpress type DevExpress.XtraGrid.GridControl (DevExpress WinForms is not served by any registry).
// The grid control: it holds the DataSource and its views, and shows its MainView (a GridView draws its rows
// in a WinForms DataGridView inside this control).

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid {
	public class GridControl : UserControl, ISupportInitialize {
		/// <summary>The handle of no row (no focused row, a point over no row...).</summary>
		public const int InvalidRowHandle = int.MinValue;

		private object _dataSource;
		private string _dataMember = string.Empty;
		private BaseView _mainView;
		private int _initCount;
		private int _updateCount;

		public GridControl() {
			ViewCollection = new ViewRepositoryCollection(this);
			LevelTree = new GridLevelNode();
			RepositoryItems = new RepositoryItemCollection();
			LookAndFeel = new UserLookAndFeel(this);
			Size = new Size(400, 200);
		}

		public event EventHandler DataSourceChanged;

		public object DataSource {
			get { return _dataSource; }
			set {
				if (ReferenceEquals(_dataSource, value)) return;
				_dataSource = value;
				OnDataSourceChanged();
			}
		}

		public string DataMember {
			get { return _dataMember; }
			set { _dataMember = value ?? string.Empty; OnDataSourceChanged(); }
		}

		/// <summary>The view shown at the top level.</summary>
		public BaseView MainView {
			get { return _mainView; }
			set {
				if (_mainView == value) return;
				var old = _mainView;
				_mainView = value;
				if (value != null) {
					if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
					value.GridControl = this;
				}
				old?.OnGridControlChanged(this);
				if (value != null && !IsLoading) value.OnShown();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ViewRepositoryCollection ViewCollection { get; }

		public ViewRepositoryCollection Views {
			get { return ViewCollection; }
		}

		public GridLevelNode LevelTree { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItemCollection RepositoryItems { get; }

		public UserLookAndFeel LookAndFeel { get; }

		public BaseView FocusedView {
			get { return _mainView; }
			set { if (value != null) MainView = value; }
		}

		public bool IsLoading {
			get { return _initCount > 0; }
		}

		public void BeginInit() {
			_initCount++;
		}

		public void EndInit() {
			if (_initCount > 0) _initCount--;
			if (_initCount == 0 && _mainView != null) _mainView.OnShown();
		}

		public void BeginUpdate() {
			_updateCount++;
			_mainView?.BeginUpdate();
		}

		public void EndUpdate() {
			if (_updateCount > 0) _updateCount--;
			_mainView?.EndUpdate();
		}

		/// <summary>Reads the rows of the data source again.</summary>
		public void RefreshDataSource() {
			foreach (var view in ViewCollection) view.RefreshData();
		}

		public void ForceInitialize() {
			if (_mainView != null && _initCount == 0) _mainView.OnShown();
		}

		protected virtual void OnDataSourceChanged() {
			foreach (var view in ViewCollection) view.OnDataSourceChanged();
			DataSourceChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
