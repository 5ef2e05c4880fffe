/*
 * Shows and edits one scheduled event: a type picker, a title and a source, plus a read-only grid
 * of day and time entries. The constructor configures the grid once, and `BindViewModel` later
 * connects the controls to a `ScheduledEventDetailViewModel` obtained by casting the base
 * `ViewModel`. User actions reach the view model in two ways: through command bindings on the
 * buttons, and through the grid handlers. Those handlers run `EditItemCommand` on a row
 * double-click and copy the selected row indexes into `SelectedIndexes` whenever the selection
 * changes. `UnbindViewModel` clears the registered control bindings.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.RecordingSchedule;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class ScheduledEventDetailView : GarvanexXtraView
    {
        /// <summary>
        /// Defines the grid columns and later looks them up by the property expression they were
        /// built from.
        /// </summary>
        private readonly GridViewBinder _gridViewBinder;
        /// <summary>
        /// Reads the selected row indexes from the grid view.
        /// </summary>
        private readonly GridViewHandler _gridViewHandler;

        public ScheduledEventDetailView()
        {
            InitializeComponent();

            this._eventType.ImageComboBoxEdit.Properties.DefaultUi();
            this._gridView.DefaultUi();

            this._gridViewBinder = new GridViewBinder(this._gridView);
            // Day is a lookup column and Time a plain column, both 100 wide. The filler column
            // added last takes up the width left over.
            this._gridViewBinder
                .AddColumn(c => c.NewColumn<ScheduledEventItem, DayOfWeek>(
                        GridColumnType.LookUp,
                        Resources.RecordingScheduleDetailView_DayColumn_Caption, 100,
                        x => x.Day)
                    .FormatWith(Globals.Formatters.WeekDayFormatter)
                    .Do(x => x.GridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending)
                )
                .AddColumn(c => c.NewColumn<ScheduledEventItem, DateTime>(
                        Resources.RecordingScheduleDetailView_TimeColumn_Caption, 100,
                        x => x.Time)
                        .FormatWith(Globals.Formatters.ShortTimeFormatter)
                )
                .AddColumn(c => c.NewFillerColumn())
                .SetDefaultRowVisibility();

            this._gridView
                .Readonly()
                .MultiSelect(false)
                .CapitalizeColumnCaptions()
                .AutoFit();

            this._gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
            // Both sort orders are set inside one data-update block, so rows are ordered by day
            // first and then by time, both ascending.
            using (this._gridView.BegindDataUpdate())
            {
                this._gridViewBinder.GridView.ClearSorting();
                this._gridViewBinder
                    .GetColumn<RecordingScheduleGridItemViewModel, DayOfWeek>(x => x.Day)
                    .SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                this._gridViewBinder
                    .GetColumn<RecordingScheduleGridItemViewModel, DateTime>(x => x.Time)
                    .SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            this._gridViewBinder
                .GetColumn<RecordingScheduleGridItemViewModel, DayOfWeek>(x => x.Day)
                .AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Created after the grid view is fully configured, and paired with the selection
            // handler so the view model always receives the current selection.
            this._gridViewHandler = new GridViewHandler(_gridView);
            this._gridView.SelectionChanged+=this._gridView_SelectionChanged;

        }

        /// <summary>
        /// A double-click runs the same command as the edit button, with a null parameter.
        /// </summary>
        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            this.ScheduledEventDetailViewModel.EditItemCommand.Execute(null);
        }

        /// <summary>
        /// Single selection is enforced above, so this list normally holds at most one index.
        /// </summary>
        private void _gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.ScheduledEventDetailViewModel.SelectedIndexes = this._gridViewHandler.GetSelectedIndexes();
        }

        /// <summary>
        /// Throws `InvalidCastException` if the bound view model is of another type.
        /// </summary>
        private ScheduledEventDetailViewModel ScheduledEventDetailViewModel
        {
            get { return (ScheduledEventDetailViewModel)this.ViewModel; }
        }

        protected override void BindViewModel()
        {
            // Shows the validation errors of the view model next to the bound controls.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });

            // A new event offers `KnownNewEventTypes` and an existing one `KnownEventTypes`. The
            // parent view model must be an `EventViewModel`, or the cast throws.
            var eventTypes = this.ScheduledEventDetailViewModel.IsNew
                ? ((EventViewModel)this.ScheduledEventDetailViewModel.ParentViewModel).KnownNewEventTypes
                : ((EventViewModel)this.ScheduledEventDetailViewModel.ParentViewModel).KnownEventTypes;

            foreach (var eventType in eventTypes)
            {
                // Each item keeps the event type itself as its value, so the combo's `EditValue`
                // binds straight to `EventType`.
                this._eventType.ImageComboBoxEdit.Properties.Items.Add(new ImageComboBoxItem(eventType.GetDisplayName(), eventType));
            }

            // Event type
            this.ControlBindings
                .AddBinding(
                    this._eventType.ImageComboBoxEdit,
                    x => x.EditValue,
                    this.ScheduledEventDetailViewModel,
                    x => x.EventType, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged)
                .AddBinding(
                    this._eventType.ImageComboBoxEdit,
                    x => x.Enabled,
                    this.ScheduledEventDetailViewModel,
                    x => x.IsNew, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Shown while no event type is selected.
            this._eventType.ImageComboBoxEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Title
            this.ControlBindings
                .AddBinding(
                    this._title.TextEdit,
                    x=>x.Text,
                    this.ScheduledEventDetailViewModel,
                    x=>x.Title, DataSourceUpdateMode.OnPropertyChanged);

            // Source

            this.ControlBindings
                .AddOneWayBinding(
                    this._source.GarvanexIconTextEditButton.IconTextEdit,
                    x=>x.Text,
                    this.ScheduledEventDetailViewModel,
                    x=>x.SourcetTitle,false)
                .AddOneWayBinding(
                    this._source.GarvanexIconTextEditButton.IconTextEdit,
                    x=>x.Image,
                    this.ScheduledEventDetailViewModel,
                    x=>x.SourceImage, false);

            // Source text and image are display-only, and they change only through this button's
            // command.
            this.ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, ScheduledEventDetailViewModel.ChangeTargetCommand);

            // The enabled state and click of each button come from its command binding.
            this.ControlBindings.AddCommandBinding(_addProfileButton, this.ScheduledEventDetailViewModel.AddItemCommand);
            this.ControlBindings.AddCommandBinding(_editProfileButton, this.ScheduledEventDetailViewModel.EditItemCommand);
            this.ControlBindings.AddCommandBinding(_removeProfileButton, this.ScheduledEventDetailViewModel.RemoveItemCommand);

            // The grid shows `Items`, and the handler reads the view model's data for its
            // selection logic.
            this._grid.DataSource = this.ScheduledEventDetailViewModel.Items;
            this._gridViewHandler.DataSource=this.ScheduledEventDetailViewModel;
        }

        protected override void UnbindViewModel()
        {
            // Removes the bindings registered in `BindViewModel`.
            this.ControlBindings.Clear();
        }
    }
}
