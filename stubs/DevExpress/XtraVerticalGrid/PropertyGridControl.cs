// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.PropertyGridControl (DevExpress WinForms is not served by any registry).
// Shows and edits the properties of the SelectedObjects, on the WinForms PropertyGrid; an edit raises CellValueChanged.

using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Events;

namespace DevExpress.XtraVerticalGrid {
	public class PropertyGridControl : Control, ISupportInitialize {
		private readonly PropertyGrid _grid;

		public PropertyGridControl() {
			_grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
			_grid.PropertyValueChanged += (s, e) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.ChangedItem?.PropertyDescriptor?.Name, e.ChangedItem?.Value));
			Controls.Add(_grid);
			OptionsBehavior = new PGridOptionsBehavior();
			OptionsBehavior.Changed += (s, e) => ApplySort();
			OptionsView = new PGridOptionsView();
			LookAndFeel = new UserLookAndFeel(this);
			ApplySort();
		}

		public event CellValueChangedEventHandler CellValueChanged;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PGridOptionsBehavior OptionsBehavior { get; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PGridOptionsView OptionsView { get; }

		public UserLookAndFeel LookAndFeel { get; }
		public bool AutoGenerateRows { get; set; } = true;
		public BorderStyles BorderStyle { get; set; }

		public object SelectedObject {
			get { return _grid.SelectedObject; }
			set { _grid.SelectedObject = value; }
		}

		public object[] SelectedObjects {
			get { return _grid.SelectedObjects; }
			set { _grid.SelectedObjects = value ?? new object[0]; }
		}

		public void BeginInit() {
		}

		public void EndInit() {
		}

		/// <summary>Sizes the name column to the rows (the WinForms grid sizes it itself).</summary>
		public void BestFit() {
			_grid.Refresh();
		}

		/// <summary>Ends the edit in progress, so its value is written to the object.</summary>
		public void CloseEditor() {
			_grid.Focus();
		}

		public override void Refresh() {
			_grid.Refresh();
			base.Refresh();
		}

		private void ApplySort() {
			switch (OptionsBehavior.PropertySort) {
				case PropertySort.NoSort: _grid.PropertySort = System.Windows.Forms.PropertySort.NoSort; break;
				case PropertySort.Alphabetical: _grid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical; break;
				case PropertySort.CategorizedAlphabetical: _grid.PropertySort = System.Windows.Forms.PropertySort.CategorizedAlphabetical; break;
				default: _grid.PropertySort = System.Windows.Forms.PropertySort.Categorized; break;
			}
		}
	}
}
