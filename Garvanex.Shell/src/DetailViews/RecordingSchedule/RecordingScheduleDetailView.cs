/*
 * Shows a recording schedule as a read-only, single-select grid sorted by day and then time, with
 * a title box and add, edit and remove buttons driven by a view model. The constructor builds the
 * columns and grid behaviour, and OnLoad binds the controls to whichever view model is current at
 * that point. It also attaches error display to the title box. Selection changes copy the selected
 * row indexes into the view model, and a double-click runs the edit command.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using Garvanex.Shell.Properties;


namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public partial class RecordingScheduleDetailView : DetailPageView
    {
        readonly GridViewBinder _gridViewBinder;
        readonly GridViewHandler _gridViewHandler;
        RecordingScheduleDetailViewModel _viewModel;

        public RecordingScheduleDetailView()
            : base()
        {
            InitializeComponent();

            _gridView.DefaultUi();

            // Created here so the profile lookup column below can read RecordingProfiles; the
            // ViewModel setter can later replace this instance.
            _viewModel = new RecordingScheduleDetailViewModel();

            _gridViewBinder = new GridViewBinder(_gridView);
            // Day and Time use shared formatters, and ProfileId is shown through a lookup over the
            // recording profiles rather than as a raw number.
            _gridViewBinder
                .AddColumn(c => c.NewColumn<RecordingScheduleGridItemViewModel, DayOfWeek>(GridColumnType.Lookup, Resources.RecordingScheduleDetailView_DayColumn_Caption, 100,
                                                                                           x => x.Day).FormatWith(Globals.Formatters.WeekDayFormatter).Do(x => x.GridColumn.SortOrder = ColumnSortOrder.Ascending))
                .AddColumn(c => c.NewColumn<RecordingScheduleGridItemViewModel, DateTime>(Resources.RecordingScheduleDetailView_TimeColumn_Caption, 100,
                                                                                          x => x.Time).FormatWith(Globals.Formatters.ShortTimeFormatter))
                .AddColumn(c => c.NewColumn<RecordingScheduleGridItemViewModel, int>(GridColumnType.Lookup,
                                                                                    Resources.RecordingScheduleDetailView_ProfileIdColumn_Caption, 200,
                                                                                    x => x.ProfileId).UseLookup(_viewModel.RecordingProfiles))
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .SetDefaultRowVisibility();


            _gridView
                .Readonly()
                .MultiSelect(false)
                .CapitalizeColumnCaptions()
                .AutoFit();
            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;

            // Sorting is reset and rebuilt inside one data update, so rows order by day first and
            // then by time within each day.
            using (_gridView.BegindDataUpdate())
            {
                _gridViewBinder.GridView.ClearSorting();
                _gridViewBinder.GetColumn<RecordingScheduleGridItemViewModel, DayOfWeek>(x => x.Day).SortOrder = ColumnSortOrder.Ascending;
                _gridViewBinder.GetColumn<RecordingScheduleGridItemViewModel, DateTime>(x => x.Time).SortOrder = ColumnSortOrder.Ascending;
            }
            _gridViewBinder.GetColumn<RecordingScheduleGridItemViewModel, DayOfWeek>(x => x.Day).AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            _gridViewHandler = new GridViewHandler(_gridView);

            _gridView.SelectionChanged += _gridView_SelectionChanged;
        }

        /// <summary>
        /// Double-clicking a row runs the same command as the edit button, with a null parameter.
        /// </summary>
        void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            _viewModel.EditItemCommand.Execute(null);
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException if the value is not a
            // RecordingScheduleDetailViewModel.
            set { _viewModel = (RecordingScheduleDetailViewModel)value; }
        }

        void _gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            _viewModel.SelectedIndexes = _gridViewHandler.GetSelectedIndexes();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Returns before base.OnLoad, so neither the base load logic nor any bindings run in
            // the designer.
            if (DesignMode)
                return;

            base.OnLoad(e);
            // Binding happens at load rather than in the constructor, so a view model assigned
            // through ViewModel before loading is the one bound.
            BindViewModel();

            var errorManager = new DxPropertyErrorManager(this) { DataSource = _viewModel };
            _titleDetailedTextbox.TextEdit.SetupErrorProvider(errorManager);
        }

        private void BindViewModel()
        {
            // OnPropertyChanged pushes each keystroke in the title box into Title instead of
            // waiting for validation.
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, _viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddCommandBinding(_addProfileButton, _viewModel.AddItemCommand);
            ControlBindings.AddCommandBinding(_editProfileButton, _viewModel.EditItemCommand);
            ControlBindings.AddCommandBinding(_removeProfileButton, _viewModel.RemoveItemCommand);
            _grid.DataSource = _viewModel.Items;
            _gridViewHandler.DataSource = _viewModel;

        }
    }
}
