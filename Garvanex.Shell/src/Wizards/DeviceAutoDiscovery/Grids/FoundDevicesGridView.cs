/*
 * A WinForms user control that shows the found-device rows of a FoundDevicesGridViewModel in a
 * DevExpress grid. The view-model constructor chains to the parameterless one for the designed
 * layout, then builds the binder, handlers and columns. OnLoad then subscribes to the view model's
 * events and sets the data source. From then on the view model drives the control: Refreshed
 * reloads the grid, GridError moves focus to an error, and Searching is answered with the column
 * text delegates. Row visibility is asked of the view model for each data source row index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    public class FoundDevicesGridView : DevExpress.XtraEditors.XtraUserControl, IView, ISearchable, IInputEventPerformer
    {
        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;

        /// <summary>
        /// This field is never read after construction; it only keeps a reference to the handler
        /// created over _gridView.
        /// </summary>
        [UsedImplicitly]
        private readonly GridViewShortKeyHandler _gridViewShortKeyHandler;

        private IContainer components;
        private GarvanexGridControl _grid;
        private GarvanexGridView _gridView;

        /// <summary>
        /// This gives only the laid-out control. The binder, the handlers and the columns exist
        /// only when the view-model constructor is used.
        /// </summary>
        public FoundDevicesGridView()
        {
            InitializeComponent();
            _gridView.DefaultUi();
        }

        public FoundDevicesGridView(FoundDevicesGridViewModel viewModel) : this()
        {
            ViewModel = viewModel;
            _gridViewBinder = new GridViewBinder(_gridView);
            _gridViewHandler = new GridViewHandler(_gridView);
            _gridViewShortKeyHandler = new GridViewShortKeyHandler(_gridView);

            // The columns are added in display order, starting with a zero-width filler. The image
            // column is fixed at 30 pixels and excluded from search and sorting. Channel count is
            // not searchable, and HardwareId is read-only.
            _gridViewBinder.SetRowVisibilityByDataSourceRowIndex(x => ViewModel.GetIsItemVisible(x))
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<DeviceGridItem, ImageType>(GridColumnType.ImageType, null, 30, x => x.ImageType).FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search(false).Sort(false))
                .AddColumn(c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_DeviceNameColumn_Caption, 300, x => x.DeviceTitle).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DeviceGridItem, string>(GridColumnType.Lookup, Resources.FoundDevicesGridView_ModelDisplayTitleColumn_Caption, 200, x => x.ModelDisplayTitle).AlignText(HorzAlignment.Near).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_HostColumn_Caption, 100, x => x.Host).CompareWith(UiGlobals.Comparers.NaturalStringComparer))
                .AddColumn(c => c.NewColumn<DeviceGridItem, int>(Resources.FoundDevicesGridView_PortColumn_Caption, 50, x => x.Port).FormatWith(Globals.Formatters.PortFormater))
                .AddColumn(c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_UsernameColumn_Caption, 100, x => x.Username).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_PasswordColumn_Caption, 100, x => x.Password).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DeviceGridItem, int>(Resources.FoundDevicesGridView_ChannelCountColumn_Caption, 100, x => x.ChannelCount).Search(false))
                .AddColumn(c => c.NewColumn<DeviceGridItem, string>(Resources.FoundDevicesGridView_HardwareIdColumn_Caption, 300, x => x.HardwareId).Readonly().CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DeviceGridItem, int>(GridColumnType.Lookup, Resources.FoundDevicesGridView_ServerIdColumn_Caption, 200, x => x.ServerId).AlignText(HorzAlignment.Near).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewCheckedColumn<DeviceGridItem, bool>(x => x.IsSelected));

            // Single-row selection with a read-only view. The Enter key behaves as in a
            // spreadsheet.
            _gridView.MultiSelect(false).Readonly().CapitalizeColumnCaptions().ExcelLikeEnterKey();
            _gridView.RowCellStyle += _gridView_RowCellStyle;
            // The selection check column is added last but pinned to the left edge, so it stays
            // visible while the other columns scroll horizontally.
            _gridViewBinder.GetColumn<DeviceGridItem, bool>(x => x.IsSelected).Fixed = FixedStyle.Left;
            // A width of zero hides the separator line between the pinned column and the scrolling
            // columns.
            _gridView.FixedLineWidth = 0;
            _gridView.GroupRowHeight = 60;
        }

        public FoundDevicesGridViewModel ViewModel { get; set; }

        /// <summary>
        /// The key is marked handled whatever the grid did with it. CanPerformOnKeyDown is the way
        /// to ask beforehand.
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
        /// The view model does the searching. When it raises Searching, this view supplies the text
        /// delegates of the searchable columns.
        /// </summary>
        public void Search(string criteria)
        {
            ViewModel.Search(criteria);
        }

        /// <summary>
        /// Assignments through IView are ignored, so the typed ViewModel property is the only
        /// setter.
        /// </summary>
        object IView.ViewModel { get { return ViewModel; } set { } }

        /// <summary>
        /// This is called for every cell. All cells of a row whose item is flagged IsSuspicious get
        /// a Linen background.
        /// </summary>
        private void _gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            DeviceGridItem item = (DeviceGridItem)_gridView.GetRow(e.RowHandle);
            if (item.IsSuspicious)
            {
                e.Appearance.BackColor = Color.Linen;
            }
        }

        /// <summary>
        /// In the designer this returns before base.OnLoad, so the Load event is not raised and no
        /// binding happens. ViewModel must be set before a runtime load, because BindViewModel
        /// dereferences it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (DesignMode)
                return;
            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            // The events are subscribed before the data source is assigned.
            ViewModel.Refreshed += ViewModel_Refreshed;
            ViewModel.GridError += ViewModel_GridError;
            ViewModel.Searching += ViewModel_Searching;

            _grid.DataSource = ViewModel.Items;
            // The handler receives the view model itself, not just its Items.
            _gridViewHandler.DataSource = ViewModel;
        }

        private void ViewModel_Searching(object sender, SearchingEventArgs e)
        {
            e.SearchDelegates = _gridViewBinder.GetSearchableColumnTextDelegates().ToList();
        }

        private void ViewModel_Refreshed(object sender, EventArgs e)
        {
            // This re-reads ViewModel.Items so that added, removed or changed devices appear.
            _grid.SafeInvoke(() => _grid.RefreshDataSource());
        }

        private void ViewModel_GridError(object sender, EventArgs e)
        {
            // Only errors of the Critical type are considered when choosing the cell to focus.
            _gridView.FocusOnFirstError(ErrorType.Critical);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid and its single view are linked both ways and the grid is docked to fill the
        /// control. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so that all
        /// properties apply as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            _grid = new GarvanexGridControl();
            _gridView = new GarvanexGridView();
            ((ISupportInitialize)_grid).BeginInit();
            ((ISupportInitialize)_gridView).BeginInit();
            SuspendLayout();
            // 
            // _grid
            // 
            _grid.Cursor = Cursors.Default;
            _grid.Dock = DockStyle.Fill;
            _grid.Location = new Point(0, 0);
            _grid.MainView = _gridView;
            _grid.Name = "_grid";
            _grid.Size = new Size(721, 364);
            _grid.TabIndex = 0;
            _grid.ViewCollection.AddRange(new BaseView[] { _gridView });
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.BorderStyle = BorderStyles.NoBorder;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = Color.Empty;
            _gridView.IsAllGroupSelectedOnGroupClick = false;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            // 
            // FoundDevicesGridView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_grid);
            Name = "DevicesGridView";
            Size = new Size(721, 364);
            ((ISupportInitialize)_grid).EndInit();
            ((ISupportInitialize)_gridView).EndInit();
            ResumeLayout(false);
        }
    }
}
