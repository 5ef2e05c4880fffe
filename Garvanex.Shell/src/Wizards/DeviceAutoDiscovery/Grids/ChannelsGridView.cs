/*
 * User control that lists discovered channels in a read-only grid with icon, name, recording
 * group, device and checkbox columns. The view-model constructor defines the columns and row
 * filter. Binding to the view model's items and events waits until OnLoad. Key presses and
 * searches from the wizard are forwarded to the grid and view model.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Garvanex.Controls;
    using Garvanex.Controls.Grids.Heplers;
    using Garvanex.Controls.Helpers;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Utililities.Controls;
    using Garvanex.Shell.Properties;
    using Garvanex.Controls.Grids;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid;

    public partial class ChannelsGridView : XtraUserControl, IView, ISearchable, IInputEventPerformer
    {
        /// <summary>
        /// Both helpers are created only by the view-model constructor. They stay null when the
        /// parameterless constructor is used alone.
        /// </summary>
        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;

        public ChannelsGridView()
        {
            InitializeComponent();

            _gridView.DefaultUi();
        }

        public ChannelsGridView(ChannelsGridViewModel viewModel) : this()
        {
            ViewModel = viewModel;

            // Must run after this() so _gridView already exists.
            _gridViewBinder = new GridViewBinder(_gridView);
            _gridViewHandler = new GridViewHandler(_gridView);

            // Row i shows only when its parent device is selected and the view model reports index
            // i visible. A zero-width filler column comes first. Text columns, including the
            // recording group combo that is shown through the resource name formatter, sort by
            // displayed text.
            _gridViewBinder
                .SetRowVisibilityByDataSourceRowIndex(i => ViewModel.Items[i].Device.IsSelected && ViewModel.GetIsItemVisible(i))
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<ChannelsGridItem, Image>(Resources.ChannelsGridView_ImageColumn_Caption, 16, x => x.Image))
                .AddColumn(
                    c =>
                    c.NewColumn<ChannelsGridItem, string>(Resources.ChannelsGridView_ChannelNameColumn_Caption, 200, x => x.ChannelName)
                     .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(
                    c =>
                    c.NewColumn<ChannelsGridItem, int>(
                        GridColumnType.Combo,
                        Resources.ChannelsGridView_RecordingConfigIdColumn_Caption,
                        200,
                        x => x.RecordingConfigId)
                     .AlignText(HorzAlignment.Near, true)
                     .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                     .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(
                    c =>
                    c.NewColumn<ChannelsGridItem, string>(Resources.ChannelsGridView_DeviceNameColumn_Caption, 200, x => x.DeviceName)
                     .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewCheckedColumn<ChannelsGridItem, bool>(x => x.IsSelected));

            // Single-row selection and no in-place editing, with column captions capitalised.
            _gridView
                .MultiSelect(false)
                .Readonly()
                .CapitalizeColumnCaptions();
        }

        public ChannelsGridViewModel ViewModel { get; set; }

        /// <summary>
        /// Marks the key handled after the grid processes it, so it does not travel further.
        /// Callers can ask CanPerformOnKeyDown first.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        /// <summary>
        /// ViewModel_Searching supplies the per-column text delegates when the view model raises
        /// Searching.
        /// </summary>
        public void Search(string criteria)
        {
            ViewModel.Search(criteria);
        }

        /// <summary>
        /// The setter discards its value, so the model can only be assigned through the typed
        /// ViewModel property.
        /// </summary>
        object IView.ViewModel
        {
            get
            {
                return ViewModel;
            }
            set
            {
            }
        }

        /// <summary>
        /// Binding happens here rather than in the constructor, so ViewModel must be assigned
        /// before the control loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            ViewModel.Refreshed += ViewModel_Refreshed;
            ViewModel.GridError += ViewModel_GridError;
            ViewModel.Searching += ViewModel_Searching;

            // The grid reads rows from Items, while the handler gets the whole view model.
            _grid.DataSource = ViewModel.Items;
            _gridViewHandler.DataSource = ViewModel;
        }

        private void ViewModel_Searching(object sender, SearchingEventArgs e)
        {
            // Hands over text getters for each searchable bound column, so the view model can
            // match criteria against displayed text.
            e.SearchDelegates = _gridViewBinder.GetSearchableColumnTextDelegates()
                                               .ToList();
        }

        private void ViewModel_Refreshed(object sender, EventArgs e)
        {
            // Re-reads Items into the grid through SafeInvoke instead of a direct call.
            _grid.SafeInvoke(() => _grid.RefreshDataSource());
        }

        private void ViewModel_GridError(object sender, EventArgs e)
        {
            // Moves focus to the first cell carrying a critical validation error.
            _gridView.FocusOnFirstError(ErrorType.Critical);
        }
    }
}
