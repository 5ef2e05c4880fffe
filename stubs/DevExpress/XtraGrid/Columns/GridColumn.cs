// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumn (DevExpress WinForms is not served by any registry).
// A column of a grid view: the data field it shows (or, when UnboundType is set, values the view asks its
// CustomUnboundColumnData handlers for), its caption, width, order, sorting and grouping, and its editor settings.

using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns {
	public class GridColumn : Component {
		private string _caption = string.Empty;
		private string _fieldName = string.Empty;
		private bool _visible;
		private int _visibleIndex = -1;
		private int _width = 75;
		private ColumnSortOrder _sortOrder;
		private int _sortIndex = -1;
		private int _groupIndex = -1;
		private RepositoryItem _columnEdit;

		public GridColumn() {
			AppearanceCell = new AppearanceObject();
			AppearanceHeader = new AppearanceObject();
			OptionsColumn = new OptionsColumn();
			OptionsFilter = new OptionsColumnFilter();
			AppearanceCell.Changed += (s, e) => OnChanged(false);
			AppearanceHeader.Changed += (s, e) => OnChanged(false);
		}

		/// <summary>The view this column belongs to.</summary>
		public ColumnView View { get; internal set; }

		public string Name { get; set; } = string.Empty;
		public object Tag { get; set; }
		public string ToolTip { get; set; }
		public UnboundColumnType UnboundType { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public FixedStyle Fixed { get; set; }
		public int MinWidth { get; set; } = 20;
		public int MaxWidth { get; set; }
		public string FieldNameSortGroup { get; set; } = string.Empty;
		public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject AppearanceCell { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject AppearanceHeader { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OptionsColumn OptionsColumn { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OptionsColumnFilter OptionsFilter { get; }

		public string Caption {
			get { return _caption; }
			set { _caption = value ?? string.Empty; OnChanged(true); }
		}

		/// <summary>The caption shown: the Caption, or the field name without one.</summary>
		public string GetCaption() {
			return string.IsNullOrEmpty(_caption) ? _fieldName : _caption;
		}

		public string FieldName {
			get { return _fieldName; }
			set { _fieldName = value ?? string.Empty; OnChanged(true); }
		}

		public bool Visible {
			get { return _visible; }
			set {
				if (_visible == value) return;
				_visible = value;
				if (value && _visibleIndex < 0) _visibleIndex = View != null ? View.Columns.NextVisibleIndex() : 0;
				if (!value) _visibleIndex = -1;
				OnChanged(true);
			}
		}

		public int VisibleIndex {
			get { return _visibleIndex; }
			set {
				_visibleIndex = value;
				_visible = value >= 0;
				OnChanged(true);
			}
		}

		public int Width {
			get { return _width; }
			// Width is only kept at 1 or more here; MinWidth and MaxWidth are not applied, unlike
			// DevExpress, which keeps the width within them.
			set { _width = Math.Max(value, 1); OnChanged(true); }
		}

		public ColumnSortOrder SortOrder {
			get { return _sortOrder; }
			set {
				_sortOrder = value;
				if (value != ColumnSortOrder.None && _sortIndex < 0) _sortIndex = View != null ? View.Columns.NextSortIndex() : 0;
				if (value == ColumnSortOrder.None) _sortIndex = -1;
				OnDataChanged();
			}
		}

		public int SortIndex {
			get { return _sortIndex; }
			set {
				_sortIndex = value;
				if (value >= 0 && _sortOrder == ColumnSortOrder.None) _sortOrder = ColumnSortOrder.Ascending;
				if (value < 0) _sortOrder = ColumnSortOrder.None;
				OnDataChanged();
			}
		}

		public int GroupIndex {
			get { return _groupIndex; }
			set { _groupIndex = value; OnDataChanged(); }
		}

		public RepositoryItem ColumnEdit {
			get { return _columnEdit; }
			set { _columnEdit = value; OnChanged(true); }
		}

		/// <summary>Makes the column as wide as its caption and the texts it shows.</summary>
		public void BestFit() {
			View?.BestFitColumn(this);
		}

		public override string ToString() {
			return GetCaption();
		}

		internal void SortOrderInternal(ColumnSortOrder order) {
			_sortOrder = order;
			if (order == ColumnSortOrder.None) _sortIndex = -1;
		}

		private void OnChanged(bool layout) {
			View?.OnColumnChanged(this, layout);
		}

		private void OnDataChanged() {
			View?.OnColumnSortOrGroupChanged(this);
		}
	}
}
