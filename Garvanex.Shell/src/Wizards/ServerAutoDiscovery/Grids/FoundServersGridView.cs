/*
 * Shows the servers found by auto-discovery in a read-only, single-selection DevExpress grid with
 * a checkbox column for choosing servers. The constructor that takes a view model defines the
 * columns through a GridViewBinder and lets the view model decide row visibility. OnLoad then
 * subscribes to the view model's events and binds its Items, so ViewModel must be set before the
 * control loads. After that the view model drives the grid: Searching asks for the text of
 * searchable columns, Refreshed reloads the data source, and GridError focuses the first critical
 * error.
 */
namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids
{
  using System;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;

  using Controls.Grids.CustomGrid;
  using Controls.Grids.Heplers;

  using DevExpress.Data;
  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.DXErrorProvider;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Base;

  using Garvanex.Controls.Helpers;
  using static Garvanex.Controls.UiGlobals;
  using Garvanex.Infrastructure.Annotations;
  using Garvanex.Infrastructure.Bindings;
  using Garvanex.Infrastructure.Utililities.Controls;
  using Garvanex.Shell.Properties;
  using Garvanex.Views.Grids;

  /// <summary>
  /// Grid for displaying found servers.
  /// </summary>
  public class FoundServersGridView :
    XtraUserControl,
    IView,
    ISearchable,
    IInputEventPerformer
  {
    // constructors

    /// <summary>
    /// Initializes an instance of the <see cref="FoundServersGridView"/> class.
    /// </summary>
    public FoundServersGridView()
    {
      // Creates _grid and _gridView, so it must run before DefaultUi configures the view.
      InitializeComponent();

      _gridView.DefaultUi();
    }

    /// <summary>
    /// Initializes an instance of the <see cref="FoundServersGridView"/> class.
    /// </summary>
    /// <param name="viewModel">View model of the grid.</param>
    public FoundServersGridView(FoundServersGridViewModel viewModel)
      : this()
    {
      // Assigned first, because the row-visibility delegate below is bound to this instance's
      // GetIsItemVisible.
      ViewModel = viewModel;

      _gridViewBinder = new GridViewBinder(_gridView);
      _gridViewHandler = new GridViewHandler(_gridView);
      _gridViewShortKeyHandler = new GridViewShortKeyHandler(_gridView);

      // Rows are shown or hidden by asking the view model about each data source row index. The
      // image column is hidden and left out of search and sorting. The last column binds the
      // checkbox to IsSelected.
      _gridViewBinder
        .SetRowVisibilityByDataSourceRowIndex(ViewModel.GetIsItemVisible)
        .AddColumn(c => c.NewFillerColumn(
          0,
          "_dummy"))
        .AddColumn(c => c.NewColumn(
          GridColumnType.NumberLike,
          null,
          30,
          (FoundServer x) => x.ImageType)
          .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
          .AllowHtmlDraw(ImageStore16.ImageCollection)
          .SetFixedWidth()
          .Search(false)
          .Sort(false)
          .Visible(false))
        .AddColumn(c => c.NewColumn(
          Resources.FoundServersGridView_ServerTitleColumn_Caption,
          300,
          (FoundServer x) => x.ServerTitle)
          .CompareWith(Comparers.NaturalStringComparer))
        .AddColumn(c => c.NewColumn(
          GridColumnType.CheckmarkHybrid,
          Resources.FoundServersGridView_IsFailoverNodeColumn_Caption,
          100,
          (FoundServer x) => x.IsFailoverNode)
          .FormatWith(Globals.Formatters.YesNoFormatter)
          .AlignText(HorzAlignment.Near))
        .AddColumn(c => c.NewColumn(
          Resources.FoundServersGridView_FailoverClusterIdColumn_Caption,
          300,
          (FoundServer x) => x.FailoverClusterId)
          .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(Comparers.DefaultStringComparer)
          .AlignText(HorzAlignment.Near))
          .AddColumn(c => c.NewCheckedColumn(
          (FoundServer x) => x.IsSelected));

      // Runs after all columns are added, so caption capitalization covers every column.
      _gridView
        .MultiSelect(false)
        .Readonly()
        .CapitalizeColumnCaptions();
      // Looks up the IsSelected column added above and pins it to the left edge so it stays in
      // view when scrolling sideways.
      _gridViewBinder.GetColumn((FoundServer x) => x.IsSelected).Fixed = FixedStyle.Left;
      // Hides the separator line that is otherwise drawn beside the pinned column.
      _gridView.FixedLineWidth = 0;
      _gridView.GroupRowHeight = 60;
    }

    // properties

    /// <summary>
    /// Gets or sets <see cref="FoundServersGridViewModel"/> that features this <see cref="FoundServersGridView"/>.
    /// </summary>
    public FoundServersGridViewModel ViewModel { get; set; }

    /// <summary>
    /// Handles key down input and forwards it to the underlying grid.
    /// </summary>
    /// <param name="e">Arguments with input data.</param>
    public void PerformOnKeyDown(KeyEventArgs e)
    {
      // Marked handled after forwarding so the key is not processed again further up the chain.
      _grid.PerformKeyDown(e);
      e.Handled = true;
    }

    /// <summary>
    /// Determines whether the underlying grid can handle key down input data.
    /// </summary>
    /// <param name="e">Arguments with input data.</param>
    /// <returns>Flag, determining whether the grid can handle the input.</returns>
    public bool CanPerformOnKeyDown(KeyEventArgs e)
    {
      // Lets callers check first whether the grid accepts the key before calling PerformOnKeyDown.
      return _grid.CanPerformKeyDown(e);
    }

    /// <summary>
    /// Performs grid search.
    /// </summary>
    /// <param name="criteria">Search criteria.</param>
    public void Search(string criteria)
    {
      ViewModel.Search(criteria);
    }

    /// <summary>
    /// Explicit IView implementation. The setter ignores values, so the view model can only be
    /// replaced through the typed ViewModel property.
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

    // event handlers

    /// <summary>
    /// Handles <see cref="UserControl.Load"/> event.
    /// </summary>
    /// <param name="e">Arguments.</param>
    protected override void OnLoad(EventArgs e)
    {
      // In the designer there is no view model, so both base loading and binding are skipped.
      if (DesignMode)
      {
        return;
      }

      base.OnLoad(e);

      // Binding happens at load rather than in the constructor. If the parameterless constructor
      // was used, ViewModel must be assigned before this point.
      BindViewModel();
    }

    // methods

    private void BindViewModel()
    {
      ViewModel.Refreshed += ViewModel_Refreshed;
      ViewModel.GridError += ViewModel_GridError;
      ViewModel.Searching += ViewModel_Searching;
      // The grid is bound to the view model's Items collection, while the handler receives the
      // view model itself.
      _grid.DataSource = ViewModel.Items;
      _gridViewHandler.DataSource = ViewModel;
    }

    private void ViewModel_Searching(object sender, SearchingEventArgs e)
    {
      // Supplies one text delegate for each searchable column. This leaves out the image column,
      // which is marked with Search(false). ToList materializes the result before it is handed to
      // the view model.
      e.SearchDelegates = _gridViewBinder.GetSearchableColumnTextDelegates().ToList();
    }

    private void ViewModel_Refreshed(object sender, EventArgs e)
    {
      // Re-reads ViewModel.Items, which is bound by reference, so changes made to that collection
      // become visible.
      _grid.SafeInvoke(
        () => _grid.RefreshDataSource());
    }

    private void ViewModel_GridError(object sender, EventArgs e)
    {
      _gridView.FocusOnFirstError(ErrorType.Critical);
    }

    // IDisposable methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">If disposing equals true, managed and
    /// unmanaged resources are disposed, otherwise -- only unmanaged.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// The grid fills the control and uses _gridView as its main view. BeginInit and EndInit wrap
    /// the property setup.
    /// </summary>
    private void InitializeComponent()
    {
      _grid = new Controls.Grids.CustomGrid.GarvanexGridControl();
      _gridView = new Controls.Grids.CustomGrid.GarvanexGridView();

      ((ISupportInitialize) _grid).BeginInit();
      ((ISupportInitialize) _gridView).BeginInit();

      SuspendLayout();

      _grid.Cursor = Cursors.Default;
      _grid.Dock = DockStyle.Fill;
      _grid.Location = new System.Drawing.Point(0, 0);
      _grid.MainView = _gridView;
      _grid.Name = "_grid";
      _grid.Size = new System.Drawing.Size(721, 364);
      _grid.TabIndex = 0;
      _grid.ViewCollection.AddRange(new BaseView[]
        {
            _gridView,
        });

      _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
      _gridView.BorderStyle = BorderStyles.NoBorder;
      _gridView.GridControl = _grid;
      _gridView.HotTrackBackColor = System.Drawing.Color.Empty;
      _gridView.IsAllGroupSelectedOnGroupClick = false;
      _gridView.IsGroupHotTrackEnabled = true;
      _gridView.IsHotTrackEnabled = true;
      _gridView.MinRowHeight = 0;
      _gridView.Name = "_gridView";

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(_grid);
      Name = "DevicesGridView";
      Size = new System.Drawing.Size(721, 364);

      ((ISupportInitialize) _grid).EndInit();
      ((ISupportInitialize) _gridView).EndInit();

      ResumeLayout(false);
    }

    /// <summary>
    /// These helpers are set only by the constructor that takes a view model and stay null when the
    /// parameterless one is used.
    /// </summary>
    private readonly GridViewHandler _gridViewHandler;
    private readonly GridViewBinder _gridViewBinder;

    [UsedImplicitly]
    private readonly GridViewShortKeyHandler _gridViewShortKeyHandler;
    private IContainer components;

    private GarvanexGridControl _grid;
    private GarvanexGridView _gridView;
  }
}
