// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase (DevExpress WinForms is not served by any registry).
// Settings of an editor that picks one row of a data source: shows DisplayMember, keeps ValueMember as its value.

using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase {
		private object _dataSource;
		private string _displayMember = string.Empty;
		private string _valueMember = string.Empty;

		/// <summary>Raised when the data source, or a row of it, changes.</summary>
		public event EventHandler DataSourceChanged;

		public object DataSource {
			get { return _dataSource; }
			set {
				var oldList = _dataSource as IBindingList;
				if (oldList != null) oldList.ListChanged -= List_ListChanged;
				_dataSource = value;
				var newList = _dataSource as IBindingList;
				if (newList != null) newList.ListChanged += List_ListChanged;
				OnDataSourceChanged();
			}
		}

		public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; OnDataSourceChanged(); } }
		public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; OnDataSourceChanged(); } }
		public SearchMode SearchMode { get; set; }
		public bool UseCustomDataAdapterFilter { get; set; }

		/// <summary>The rows of the data source, in order.</summary>
		public IList GetRows() {
			var source = _dataSource;
			var listSource = source as IListSource;
			if (listSource != null) source = listSource.GetList();
			var list = source as IList;
			if (list != null) return list;
			var enumerable = source as IEnumerable;
			if (enumerable == null) return new object[0];
			var rows = new ArrayList();
			foreach (var row in enumerable) rows.Add(row);
			return rows;
		}

		/// <summary>The value a row stands for: its ValueMember field, or the row itself without one.</summary>
		public object GetKeyValue(object row) {
			return GetMemberValue(row, _valueMember);
		}

		/// <summary>The text shown for a row: its DisplayMember field, or the row's own text without one.</summary>
		public string GetRowDisplayText(object row) {
			return Convert.ToString(GetMemberValue(row, _displayMember));
		}

		/// <summary>The data source row whose value is the given one, or null.</summary>
		public object GetDataSourceRowByKeyValue(object keyValue) {
			foreach (var row in GetRows()) {
				if (Equals(GetKeyValue(row), keyValue)) return row;
			}
			return null;
		}

		public override string GetDisplayText(object editValue) {
			if (editValue == null || editValue == DBNull.Value) return NullText;
			var row = GetDataSourceRowByKeyValue(editValue);
			return row != null ? GetRowDisplayText(row) : NullText;
		}

		internal static object GetMemberValue(object row, string member) {
			if (row == null || string.IsNullOrEmpty(member)) return row;
			var property = TypeDescriptor.GetProperties(row).Find(member, true);
			return property != null ? property.GetValue(row) : null;
		}

		private void List_ListChanged(object sender, ListChangedEventArgs e) {
			OnDataSourceChanged();
		}

		protected void OnDataSourceChanged() {
			if (IsLoading) return;
			DataSourceChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
