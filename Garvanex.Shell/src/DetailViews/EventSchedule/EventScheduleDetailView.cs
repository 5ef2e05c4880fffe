/*
 * Shows a sortable grid of weekday and time ranges from an EventScheduleDetailViewModel, along
 * with a title editor and add, edit and remove buttons. The constructor builds the grid columns
 * and sort order once. OnLoad binds controls to whichever view model is held at that moment, so
 * one assigned through the ViewModel setter before load replaces the default. Grid selection and
 * double-clicks flow back to the view model as selected indexes and the edit command.
 */
using System;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using DevExpress.Data;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
  public partial class EventScheduleDetailView : DetailPageView
  {
    readonly GridViewBinder _gridViewBinder;
    readonly GridViewHandler _gridViewHandler;
    private EventScheduleDetailViewModel _viewModel;
    public EventScheduleDetailView()
    {
      InitializeComponent();
      _gridView.DefaultUi();
      // A default view model keeps the field non-null until the ViewModel setter replaces it.
      _viewModel = new EventScheduleDetailViewModel();
      _gridViewBinder = new GridViewBinder(_gridView);
      // The day columns are choice columns shown as weekday names, and the time columns use the
      // short time format, in the order start day, start time, end day, end time.
      _gridViewBinder
        .AddColumn(c => c.NewColumn(GridColumnType.Choice, Properties.Resources.EventScheduleDetailView_DayFromColumn_Caption, 100, (EventScheduleGridItemViewModel x) => x.DayFrom)
          .FormatWith(Globals.Formatters.WeekDayFormatter).Do(x => x.GridColumn.SortOrder = ColumnSortOrder.Ascending))
        .AddColumn(c => c.NewColumn(Properties.Resources.EventScheduleDetailView_TimeFromColumn_Caption, 100, (EventScheduleGridItemViewModel x) => x.TimeFrom)
          .FormatWith(Globals.Formatters.ShortTimeFormatter))
        .AddColumn(c => c.NewColumn(GridColumnType.Choice, Properties.Resources.EventScheduleDetailView_DayToColumn_Caption, 100, (EventScheduleGridItemViewModel x) => x.DayTo)
          .FormatWith(Globals.Formatters.WeekDayFormatter))
        .AddColumn(c => c.NewColumn(Properties.Resources.EventScheduleDetailView_TimeToColumn_Caption, 100, (EventScheduleGridItemViewModel x) => x.TimeTo)
          .FormatWith(Globals.Formatters.ShortTimeFormatter))
        .SetDefaultRowVisibility()
        .AddColumn(c => c.NewFillerColumn(0));
      _gridView.Readonly().MultiSelect(false).CapitalizeColumnCaptions().AutoFit();
      this._gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
      // ClearSorting drops the ascending sort set on the start-day column above, then the four
      // sorts are applied in order inside one data update. Rows therefore sort by start day, then
      // start time, then end day, then end time. For example, two Monday rows at 09:00 and 08:00
      // list 08:00 first.
      using (_gridView.BegindDataUpdate())
      {
        _gridView.ClearSorting();
        _gridViewBinder
         .GetColumn((EventScheduleGridItemViewModel x) => x.DayFrom).SortOrder = ColumnSortOrder.Ascending;
        _gridViewBinder
         .GetColumn((EventScheduleGridItemViewModel x) => x.TimeFrom).SortOrder = ColumnSortOrder.Ascending;
        _gridViewBinder
          .GetColumn((EventScheduleGridItemViewModel x) => x.DayTo).SortOrder = ColumnSortOrder.Ascending;
        _gridViewBinder
         .GetColumn((EventScheduleGridItemViewModel x) => x.TimeTo).SortOrder = ColumnSortOrder.Ascending;
      }
      _gridViewBinder
        .GetColumn((EventScheduleGridItemViewModel x) => x.DayFrom).AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _gridViewHandler = new GridViewHandler(_gridView);
      _gridView.SelectionChanged += _gridView_SelectionChanged;
    }

    /// <summary>
    /// The edit command gets no parameter and works from the SelectedIndexes that the selection
    /// handler keeps current.
    /// </summary>
    private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
    {
      _viewModel.EditItemCommand.Execute(null);
    }
    public override object ViewModel
    {
      // Any value that is not an EventScheduleDetailViewModel throws InvalidCastException here.
      set { _viewModel = (EventScheduleDetailViewModel)value; }
      get { return _viewModel; }
    }
    void _gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // The indexes of every selected row.
      _viewModel.SelectedIndexes = _gridViewHandler.GetSelectedIndexes();
    }
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      BindViewModel();
      // The error manager uses the view model as its data source, and its errors are shown on the
      // title editor.
      var errorManager = new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
      {
        DataSource = ViewModel
      };
      Garvanex.Controls.Helpers.DxBiningUtils.SetupErrorProvider(_titleBox.TextEdit, errorManager);
    }

    private void BindViewModel()
    {
      // OnPropertyChanged pushes each keystroke into Title, not only when the editor loses focus.
      ControlBindings.AddBinding(_titleBox.TextEdit, x => x.Text, _viewModel, x => x.Title, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      ControlBindings.AddCommandBinding(_addProfileButton, _viewModel.AddItemCommand, BindingOptions.IgnoreCanExecute | BindingOptions.ButtonEnabledOnly);
      ControlBindings.AddCommandBinding(_editProfileButton, _viewModel.EditItemCommand, BindingOptions.IgnoreCanExecute | BindingOptions.ButtonEnabledOnly);
      ControlBindings.AddCommandBinding(_removeProfileButton, _viewModel.RemoveItemCommand, BindingOptions.IgnoreCanExecute | BindingOptions.ButtonEnabledOnly);
      // The grid rows come from EventScheduleItems, and the handler gets the whole view model.
      _grid.DataSource = _viewModel.EventScheduleItems;
      _gridViewHandler.DataSource = this._viewModel;
    }
  }
}
