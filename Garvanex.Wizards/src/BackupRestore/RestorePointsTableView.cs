/*
 * Builds a restore-point grid on a base table view whose inherited grid, view and header it
 * configures. InitializeComponent applies designer resources and fixed grid options first, then
 * the constructor adds eight columns bound by lambdas to RestorePointGridItem properties and
 * restricts the view to single, read-only selection. Formatting and sorting come from shared
 * UiGlobals formatters and comparers. A RowStyle handler then reads each row's item as it is
 * drawn.
 */
namespace Garvanex.Wizards.BackupRestore
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq.Expressions;
	using Controls.Grids.Heplers;
	using DevExpress.Utils;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using Controls.Helpers;
	using Garvanex.Infrastructure.Utililities;
	using Properties;
	using UiGlobals = Controls.UiGlobals;

	/// <summary>
	/// Read-only, single-select grid of restore points. Rows whose item is not applicable are drawn
	/// in the disabled text colour.
	/// </summary>
	public class RestorePointsTableView : Views.Grids.TableView
	{
		private IContainer components;

		public RestorePointsTableView()
		{
			// InitializeComponent runs first so the calls below apply on top of the designer
			// settings rather than being replaced by them.
			InitializeComponent();

			_gridView.DefaultUi();

			_gridView.IsSelectionRestrictedToFocused = true;

			// Timestamp, Name and Description get width 200, the rest 100. Name, the three yes/no
			// columns, Status and Description sort through DefaultStringComparer in custom mode,
			// while Timestamp and Version keep the grid's default sorting.
			GridViewBinder.AddColumn(
				c => c
					.NewColumn(Resources.RestorePointesTableView_TimestampColumnName, 200, (RestorePointGridItem x) => x.Timestamp)
					.FormatWith(UiGlobals.FormaterCollection.GeneralDateTimeFormatter, null))
				.AddColumn(
				c => c
					.NewColumn(Resources.RestorePointesTableView_NameColumnName, 200, (RestorePointGridItem x) => x.Name)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom))
				.AddColumn(
				c => c
					.NewTextColumn(Resources.RestorePointesTableView_VersionColumnName, 100, (RestorePointGridItem x) => x.Version))
				.AddColumn(
				c => c
					.NewTextColumn(Resources.RestorePointesTableView_ConfigurationColumnName, 100, (RestorePointGridItem x) => x.HasConfiguration)
					.FormatWith(UiGlobals.FormaterCollection.YesNoFormatter, null)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom)
					.AlignText(HorzAlignment.Center, true))
				.AddColumn(
				c => c
					.NewTextColumn(Resources.RestorePointesTableView_EventsColumnName, 100, (RestorePointGridItem x) => x.HasEvents)
					.FormatWith(UiGlobals.FormaterCollection.YesNoFormatter, null)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom)
					.AlignText(HorzAlignment.Center, true))
				.AddColumn(
				c => c
					.NewTextColumn(Resources.RestorePointesTableView_AuditColumnName, 100, (RestorePointGridItem x) => x.HasAudit)
					.FormatWith(UiGlobals.FormaterCollection.YesNoFormatter, null)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom)
					.AlignText(HorzAlignment.Center, true))
				.AddColumn(
				c => c
					.NewTextColumn(Resources.RestorePointesTableView_StatusColumnName, 100, (RestorePointGridItem x) => x.Status)
					.FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter, null)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom)
					.AlignText(HorzAlignment.Center, true))
				.AddColumn(
				c => c
					.NewColumn(Resources.RestorePointesTableView_DescriptionColumnName, 200, (RestorePointGridItem x) => x.Description)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom));

			// This runs after all columns are added so AutoFit has them to measure.
			_gridView.SingleSelect().Readonly().CapitalizeColumnCaptions().AutoFit();

			_gridView.RowStyle += _gridView_RowStyle;
			// Column widths are refit whenever the rows are replaced or a view model is bound, not
			// only once at construction, so widths follow the current content.
			_gridView.DataManagerReset += (sender, e) => _gridView.AutoFit();
			ViewModelBound += (sender, e) => _gridView.AutoFit();
		}

		/// <summary>
		/// Called for each row as it is drawn, so the colour follows the item's current
		/// IsApplicable value.
		/// </summary>
		private void _gridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			// GetRow can return null or a non-item object for some row handles. The "as" cast plus
			// the null check leaves those rows with their default style.
			var rewind = _gridView.GetRow(e.RowHandle) as RestorePointGridItem;

			// Applicable rows and rows without an item fall through and keep the appearance set in
			// InitializeComponent.
			if (rewind != null && !rewind.IsApplicable)
			{
				e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
				// Without HighPriority the focused or selected row appearance would override the
				// grey text, and an unusable point would look usable once selected.
				e.HighPriority = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// The base call runs on both paths so the inherited grid is released even when
			// components is null.
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Begin/EndInit pairs and SuspendLayout let all settings land before the grid and
		/// control lay themselves out once in PerformLayout.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(RestorePointsTableView));
			((global::System.ComponentModel.ISupportInitialize)(_grid)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(_gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _grid
			// 
			resources.ApplyResources(_grid, "_grid");
			// 
			// _gridView
			// 
			this._gridView.Appearance.FocusedRow.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_gridView.Appearance.FocusedRow.BackColor")));
			this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
			this._gridView.Appearance.HeaderPanel.Font = ((global::System.Drawing.Font)(resources.GetObject("_gridView.Appearance.HeaderPanel.Font")));
			this._gridView.Appearance.HeaderPanel.ForeColor = ((global::System.Drawing.Color)(resources.GetObject("_gridView.Appearance.HeaderPanel.ForeColor")));
			this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
			this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._gridView.Appearance.HideSelectionRow.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_gridView.Appearance.HideSelectionRow.BackColor")));
			this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this._gridView.Appearance.Row.Font = ((global::System.Drawing.Font)(resources.GetObject("_gridView.Appearance.Row.Font")));
			this._gridView.Appearance.Row.Options.UseFont = true;
			this._gridView.Appearance.SelectedRow.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_gridView.Appearance.SelectedRow.BackColor")));
			this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
			this._gridView.HotTrackBackColor = global::System.Drawing.Color.Empty;
			this._gridView.MinRowHeight = 0;
			this._gridView.OptionsBehavior.Editable = false;
			this._gridView.OptionsBehavior.ReadOnly = true;
			this._gridView.OptionsCustomization.AllowColumnMoving = false;
			this._gridView.OptionsCustomization.AllowFilter = false;
			this._gridView.OptionsCustomization.AllowGroup = false;
			this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this._gridView.OptionsDetail.EnableMasterViewMode = false;
			this._gridView.OptionsFilter.AllowFilterEditor = false;
			this._gridView.OptionsFind.AllowFindPanel = false;
			this._gridView.OptionsMenu.EnableFooterMenu = false;
			this._gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this._gridView.OptionsMenu.ShowSplitItem = false;
			this._gridView.OptionsNavigation.UseTabKey = false;
			this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this._gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
			this._gridView.OptionsView.ShowGroupPanel = false;
			this._gridView.OptionsView.ShowHorizontalLines = global::DevExpress.Utils.DefaultBoolean.True;
			this._gridView.OptionsView.ShowIndicator = false;
			this._gridView.OptionsView.ShowVerticalLines = global::DevExpress.Utils.DefaultBoolean.True;
			// 
			// _header
			// 
			resources.ApplyResources(_header, "_header");
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "RestorePointsTableView";
			((global::System.ComponentModel.ISupportInitialize)(_grid)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(_gridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
