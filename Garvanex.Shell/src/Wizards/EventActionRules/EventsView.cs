/*
 * Shows events in a read-only DevExpress grid grouped by resource, with a header search box and
 * add and edit buttons underneath. The constructor builds the controls, styles the grid, creates
 * its own view model, defines three columns and hooks the grid and search events. Binding the grid
 * and buttons to the view model happens later, in OnLoad. Double-clicking a row defers to the
 * parent view model's add command, and search text is handed straight to the view model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	public class EventsView : ViewBase, IView
	{
		/// <summary>
		/// Both helpers are assigned only in the constructor. The binder owns the column and
		/// row-visibility setup; the handler handles selection and focus and receives the view
		/// model as its data source when the view loads.
		/// </summary>
		protected readonly GridViewBinder GridViewBinder;
		protected readonly GridViewHandler GridViewHandler;
		#region UI fields

		private System.ComponentModel.IContainer components;
		private GarvanexGridControl _grid;
		private GarvanexGridView _gridView;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _bottomTableLayout;
		private GarvanexSimpleButton _editButton;
		private GarvanexSimpleButton _addButton;
		private GarvanexLine _line;
		private Controls.Layouts.GarvanexFlowLayoutPanel _actionLayoutPanel1;

		#endregion

		public EventsView()
		{
			// Must run first: _gridView and the other controls are created here, and the styling
			// calls below dereference them.
			InitializeComponent();

			// Add default styles to grid
			_gridView.DefaultUi();
			_gridView.DefaultGroupUi();

			// Initialize ViewModel
			ViewModel = new EventsViewModel();

			// ViewModel is assigned just above, so the handler can reach it even if search text
			// changes before load.
			Header.SearchControl.SearchTextChanged += _searchControl_SearchTextChanged;

			// Initialize Grid Manager
			GridViewBinder = new GridViewBinder(_gridView);
			// Rows whose item has IsVisible false are hidden from the view while staying in Items.
			GridViewBinder
                .SetRowVisibility(x => ((EventGridItem) x).IsVisible)
			.AddColumn(c => c.NewColumn<EventGridItem, string>(GridColumnType.Text, Properties.Resources.EventsView_EventsView_ResourceColumn_Caption, 200, x => x.ResourceHtml)
				.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SearchWith(Globals.Formatters.HtmlToPlainTextFormatter, null))
			.AddColumn(c => c.NewColumn(GridColumnType.Text, string.Empty, 32, UnboundColumnType.String).SetFixedWidth().Search(false))
			.AddColumn(c => c.NewColumn<EventGridItem, string>(GridColumnType.Text, Properties.Resources.EventsView_EventsView_EventColumn_Caption, 200, x => x.Content)
				.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection));
	

			// Add default styles
			_gridView.RowAutoHeight(true).ColumnAutoWidth(true).RowAutoHeight(true)
				.MultiSelect(false).Readonly().SetHtmlImages(UiGlobals.ImageStore16.ImageCollection)
				.CapitalizeColumnCaptions();


			// Initialize Grid Handler
			GridViewHandler = new GridViewHandler(_gridView);

            // Group index 0 makes the resource column the first grouping level.
            GridViewBinder.GetColumn<EventGridItem, string>(x => x.ResourceHtml).GroupIndex = 0;
			// CustomColumnGroup only fires for a column whose SortMode is Custom, so the grouping
			// handler depends on this line.
			GridViewBinder.GetColumn<EventGridItem, string>(x => x.ResourceHtml).SortMode = ColumnSortMode.Custom;

			_gridView.CustomDrawGroupRow += _gridView_CustomDrawGroupRow;
		    _gridView.CustomColumnGroup += _gridView_CustomColumnGroup;
			_gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
		}
		#region ViewModel and IView implementation

		public EventsViewModel ViewModel { get; private set; }

		/// <summary>
		/// The view model is fixed at construction; assignments through IView are ignored.
		/// </summary>
		object IView.ViewModel { get { return ViewModel; } set { } }

		/// <summary>
		/// Returning 0 puts two rows in the same group, so rows with equal resource text are split
		/// by ResourceId and resources that share a display name still get separate groups. Handled
		/// must be set or the grid uses its own comparison.
		/// </summary>
		private void _gridView_CustomColumnGroup(object sender, CustomColumnSortEventArgs e)
		{
			var res = Comparer<string>.Default.Compare((string)e.Value1, (string)e.Value2);
			// Example: two rows both showing "Server A" with ResourceIds 3 and 7 compare equal as
			// text, then the id comparison returns a negative value, so they form two groups with
			// id 3 first.
			if(res == 0)
			{
				res = Comparer<int>.Default.Compare(((EventGridItem)e.RowObject1).ResourceId, ((EventGridItem)e.RowObject2).ResourceId);
			}
			e.Result = res;
			e.Handled = true;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Hands the grid handler a one-element array so only gridItem is the selection, then moves
		/// focus to the same item.
		/// </summary>
		public void FocusItem(EventGridItem gridItem)
		{
			GridViewHandler.SetSelectedItems(new[] { gridItem });
			GridViewHandler.SetFocusedItem(gridItem);
		}

		#endregion

		#region Event Handlers

		private void _gridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
		{
			// Both casts assume a GridView sender and group-row info; any other sender or info
			// type would throw InvalidCastException.
			var view = (GridView)sender;
			var info = (GridGroupRowInfo)e.Info;

			// The literal must match the ResourceHtml property name; renaming the property
			// silently stops this override.
			if(info.Column.FieldName == "ResourceHtml")
			{
				// The group caption shows only the group value, without the column caption prefix.
				info.GroupText = view.GetGroupRowValue(e.RowHandle, info.Column).ToString();
			}

		}

		private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
		{
			// The parent view model's add command runs with no parameter; the clicked row is not
			// passed.
			ViewModel.ParentViewModel.AddEventCommand.Execute(null);
		}

		private void _searchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			ViewModel.Search(e.SearchString);
		}
		#endregion

		#region IHasViewModel implementation

		/// <summary>
		/// Binding waits for OnLoad, so the grid and buttons stay unbound while the view is only
		/// constructed.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BindViewModel();
		}

		private void BindViewModel()
		{
			// The handler gets the whole view model while the grid control gets only its Items
			// collection.
			GridViewHandler.DataSource = ViewModel;
			
			_grid.DataSource = ViewModel.Items;
			
			// With BindingOptions.Enabled, each button's enabled state follows its command; no
			// command parameter is supplied. The add button uses this view model's
			// CreateEventCommand, unlike the double-click path.
			ControlBindings.AddCommandBinding(_addButton, ViewModel.CreateEventCommand, BindingOptions.Enabled, null);
			ControlBindings.AddCommandBinding(_editButton, ViewModel.EditEventCommand, BindingOptions.Enabled, null);
		}

		#endregion

		#region Other Stuff

		/// <summary>
		/// Container components are released only on an explicit dispose, not when called with
		/// disposing false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// BeginInit/EndInit and Suspend/ResumeLayout bracket the property setup so layout runs
		/// once at the end. Each SetChildIndex to 0 moves that control to the front, leaving the
		/// order _grid, _line, _bottomTableLayout, Header.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsView));
			this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
			this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._actionLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._addButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._editButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._line = new Garvanex.Controls.UserControls.GarvanexLine();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this._bottomTableLayout.SuspendLayout();
			this._actionLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Header
			// 
			this.Header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.ViewCaption;
			this.Header.IsFormHeader = false;
			resources.ApplyResources(this.Header, "Header");
			// 
			// _grid
			// 
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._grid, "_grid");
			this._grid.MainView = this._gridView;
			this._grid.Name = "_grid";
			this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
			// 
			// _gridView
			// 
			this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._gridView.GridControl = this._grid;
			this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._gridView.IsGroupHotTrackEnabled = true;
			this._gridView.IsHotTrackEnabled = true;
			this._gridView.MinRowHeight = 0;
			this._gridView.Name = "_gridView";
			// 
			// _bottomTableLayout
			// 
			resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
			this._bottomTableLayout.Controls.Add(this._actionLayoutPanel1, 0, 0);
			this._bottomTableLayout.Name = "_bottomTableLayout";
			// 
			// _actionLayoutPanel1
			// 
			resources.ApplyResources(this._actionLayoutPanel1, "_actionLayoutPanel1");
			this._actionLayoutPanel1.Controls.Add(this._addButton);
			this._actionLayoutPanel1.Controls.Add(this._editButton);
			this._actionLayoutPanel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CleanBackColorControlStyle;
			this._actionLayoutPanel1.Name = "_actionLayoutPanel1";
			// 
			// _addButton
			// 
			resources.ApplyResources(this._addButton, "_addButton");
			this._addButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._addButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Enabled;
			this._addButton.Image = global::Garvanex.Shell.Images.icon_16_add;
			this._addButton.Name = "_addButton";
			this._addButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _editButton
			// 
			resources.ApplyResources(this._editButton, "_editButton");
			this._editButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._editButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Enabled;
			this._editButton.Name = "_editButton";
			this._editButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _line
			// 
			resources.ApplyResources(this._line, "_line");
			this._line.LineWidth = 1;
			this._line.Name = "_line";
			this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// EventsView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Controls.Add(this._line);
			this.Controls.Add(this._bottomTableLayout);
			this.Name = "EventsView";
			this.Controls.SetChildIndex(this.Header, 0);
			this.Controls.SetChildIndex(this._bottomTableLayout, 0);
			this.Controls.SetChildIndex(this._line, 0);
			this.Controls.SetChildIndex(this._grid, 0);
			((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
			this._bottomTableLayout.ResumeLayout(false);
			this._bottomTableLayout.PerformLayout();
			this._actionLayoutPanel1.ResumeLayout(false);
			this._actionLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
