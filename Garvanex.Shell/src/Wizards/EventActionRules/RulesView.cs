/*
 * Shows event-action rules in a read-only grid that is grouped by event, with action buttons wired
 * to commands on a RulesViewModel. The constructor builds the controls, creates the view model,
 * defines the columns through GridViewBinder and hooks the grid's grouping and drawing events.
 * Command and data bindings wait until OnLoad. Typing in the header search box is forwarded to the
 * view model, and a double-clicked row is raised again as RuleGridItemDoubleClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.CynotecRules;
using DevExpress.XtraGrid.Views.Base;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	public partial class RulesView : ViewBase, IView 
	{
		protected readonly GridViewBinder GridViewBinder;
		protected readonly GridViewHandler GridViewHandler;

		/// <summary>
		/// Raised with the RuleGridItem behind the row that was double-clicked.
		/// </summary>
		public event EventHandler<RuleGridItemDoubleClickedEventArgs> RuleGridItemDoubleClicked;

		public RulesView()
		{
			InitializeComponent();

			_gridView.DefaultUi();
			_gridView.DefaultGroupUi();

			_setConditionButton.Image = ImageHelper.GetImage16(ImageType.Condition);
			_setDelayTimer.Image = ImageHelper.GetImage16(ImageType.DelayTimer);
			_setScheduleButton.Image = ImageHelper.GetImage16(ImageType.Schedule);

			// Created before the search handler is attached, because that handler calls into
			// ViewModel.
			ViewModel = new RulesViewModel();
			Header.SearchControl.SearchTextChanged += _searchControl_SearchTextChanged;
			
			GridViewBinder = new GridViewBinder(_gridView);
			// Rows whose IsVisible is false are hidden. The grid has three columns: event, a
			// 32-pixel fixed spacer that is not searchable, and action. Both HTML columns are
			// searched on their plain-text form.
			GridViewBinder.SetRowVisibility(x => ((RuleGridItem)x).IsVisible)
						  .AddColumn(c => c.NewColumn<RuleGridItem, string>(GridColumnType.Text, Resources.RulesView_EventColumn_Caption, 200, x => x.EventHtml)
										   .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
										   .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter))
						  .AddColumn(c => c.NewColumn(GridColumnType.Text, string.Empty, 32, UnboundColumnType.String).SetFixedWidth().Search(false))
						  .AddColumn(c => c.NewColumn<RuleGridItem, string>(GridColumnType.Text, Resources.RulesView_RuleColumn_Caption, 200, x => x.ActionHtml)
										   .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
										   .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter));
			_gridView.ColumnAutoWidth(true).RowAutoHeight(true).MultiSelect(false).Readonly().SetHtmlImages(UiGlobals.ImageStore16.ImageCollection).CapitalizeColumnCaptions();

			GridViewHandler = new GridViewHandler(_gridView);

			//main settings for grouping 
			GridViewBinder.GetColumn<RuleGridItem, string>(x => x.EventHtml).GroupIndex = 0;
			// With a custom sort mode, the grid asks _gridView_CustomColumnGroup for its
			// comparisons when it groups this column.
			GridViewBinder.GetColumn<RuleGridItem, string>(x => x.EventHtml).SortMode = ColumnSortMode.Custom;

			_gridView.CustomDrawGroupRow += _gridView_CustomDrawGroupRow;
			_gridView.CustomColumnGroup += _gridView_CustomColumnGroup;
			_gridView.EndGrouping += _gridView_EndGrouping;

			_gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
		}

		/// <summary>
		/// Setting Handled makes the grid use Result. Rows are compared by event text, then by
		/// SourceId, then by TargetId. For example, with equal event text and SourceIds 3 and 5,
		/// Result is negative and row 1 sorts first.
		/// </summary>
		void _gridView_CustomColumnGroup(object sender, CustomColumnSortEventArgs e)
		{
			e.Handled = true;
			e.Result = Comparer<string>.Default.Compare((string)e.Value1, (string)e.Value2);
			if (e.Result != 0)
			{
				return;
			}

			//sort by Source value
            e.Result = Comparer<int>.Default.Compare(((RuleGridItem)e.RowObject1).Rule.SourceId, ((RuleGridItem)e.RowObject2).Rule.SourceId);
			if (e.Result != 0)
			{
				return;
			}

			//sort by Target value
            e.Result = Comparer<int>.Default.Compare(((RuleGridItem)e.RowObject1).Rule.TargetId, ((RuleGridItem)e.RowObject2).Rule.TargetId);
		}

		/// <summary>
		/// The cast assumes every grid row is a RuleGridItem.
		/// </summary>
		private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
		{
			OnRuleGridItemDoubleClicked(new RuleGridItemDoubleClickedEventArgs((RuleGridItem)e.Item));
		}

		protected virtual void OnRuleGridItemDoubleClicked(RuleGridItemDoubleClickedEventArgs e)
		{
			var handler = RuleGridItemDoubleClicked;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public RulesViewModel ViewModel { get; private set; }

		/// <summary>
		/// Assignments through IView are ignored, so the view model created in the constructor
		/// stays in place.
		/// </summary>
		object IView.ViewModel
		{
			get { return ViewModel; }
			set { }
		}

		/// <summary>
		/// Runs after every regrouping, so rules stay visible without the user expanding each
		/// group.
		/// </summary>
		void _gridView_EndGrouping(object sender, EventArgs e)
		{
			_gridView.ExpandAllGroups();
		}

		/// <summary>
		/// Only the event column's group header is changed: its text becomes the raw group value.
		/// </summary>
		void _gridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			var info = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo)e.Info;
			if (info.Column.FieldName == "EventHtml")
				info.GroupText = gridView.GetGroupRowValue(e.RowHandle, info.Column).ToString();
		}

		private void _searchControl_SearchTextChanged(object sender, Controls.Controls.SearchTextChangedEventArgs e)
		{
			ViewModel.Search(e.SearchString);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BindViewModel();
		}

		/// <summary>
		/// Runs from OnLoad, so the bindings attach once the control has loaded.
		/// </summary>
		private void BindViewModel()
		{
			this.ControlBindings.AddCommandBinding(_setConditionButton, ViewModel.SetConditionCommand);
			this.ControlBindings.AddCommandBinding(_setScheduleButton, ViewModel.SetScheduleCommand);
			this.ControlBindings.AddCommandBinding(_setDelayTimer, ViewModel.SetDelayTimerCommand);
			this.ControlBindings.AddCommandBinding(_reset, ViewModel.ResetCommand);
			// Param1 is bound in both directions. Its caption and image follow
			// Param1CommandProperty one way.
			this.ControlBindings.AddCommandBinding(_param1, ViewModel.Param1Command, BindingOptions.Bidirectional);
			this.ControlBindings.AddOneWayBinding(_param1, x => x.Text, ViewModel, x => x.Param1CommandProperty.Text);
			this.ControlBindings.AddOneWayBinding(_param1, x => x.Image, ViewModel, x => x.Param1CommandProperty.Image, true);
			// The handler gets the view model before the grid receives its item list.
			GridViewHandler.DataSource = ViewModel;
			_grid.DataSource = ViewModel.Items;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
