/*
 * Shows a read-only dialog that lists archive statistics rows for one entry in a grid. The
 * constructor builds the designer controls, records the dialog view model type and defines the
 * grid columns through a GridViewBinder. BindViewModel points the grid at the item list of the
 * detail view model nested inside the dialog view model, and UnbindViewModel detaches it again.
 * The single OK button is exposed as the cancel button, and there is no accept button.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Heplers;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
  public partial class ArchiveStatsEntryDetailView : GarvanexXtraView, IDialogView
  { 
      public ArchiveStatsEntryDetailView()
      {
          InitializeComponent();
          // The ArchiveStatsEntryDetailViewModel property below casts ViewModel to this same type,
          // so a ViewModel of any other type makes that cast throw InvalidCastException.
          ViewModelType = typeof(ArchiveStatsEntryDetailDialogViewModel);

          _gridView.DefaultUi();
          _gridViewBinder = new GridViewBinder(_gridView);
          // Columns appear in the order added: a filler column left out of printing, a fixed
          // 30-pixel image column excluded from search, then the detail columns at width 200,
          // except the two byte-size columns at 100. Both size columns use BytesFormatter with
          // near alignment. The server and information columns compare by formatted display text,
          // not by the raw ServerId or StorageErrorCode values.
          _gridViewBinder.AddColumn(c => c
                                             .NewFillerColumn()
                                             .Do(x => x.GridColumn.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False))
                         .AddColumn(c => c.NewColumn(GridColumnType.Image, null, 30, (ArchiveStatsEntryGridItem x) => x.ImageType)
                                          .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                          .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                          .SetFixedWidth()
                                          .Search(false))
                         .AddColumn(c => c
                                             .NewTextColumn(Resources.ArchiveStatsEntryDetailView_Server_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.ServerId)
                                             .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                                             .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                         .AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsEntryDetailView_Storage_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.StoragePath))
                         .AddColumn(c => c
                                             .NewTextColumn(Resources.ArchiveStatsEntryDetailView_StreamType_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.RecordingStreamType)
                                             .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter))
                         .AddColumn(c => c.NewColumn(Resources.ArchiveStatsEntryDetailView_BeginDate_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.BeginTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                         .AddColumn(c => c.NewColumn(Resources.ArchiveStatsEntryDetailView_EndDate_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.EndTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                         .AddColumn(c => c.NewColumn(Resources.ArchiveStatsEntryDetailView_Duration_FieldCaption, 200, (ArchiveStatsEntryGridItem x) => x.Duration).FormatWith(Globals.Formatters.TimespanFormatter))
                         .AddColumn(c => c
                                             .NewColumn(Resources.ArchiveStatsEntryDetailView_DataSize_FieldCaption, 100, (ArchiveStatsEntryGridItem x) => x.DataSize)
                                             .FormatWith(Globals.Formatters.BytesFormatter)
                                             .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                         .AddColumn(c => c
                                             .NewColumn(Resources.ArchiveStatsEntryDetailView_DataSizePerDay_FieldCaption, 100, (ArchiveStatsEntryGridItem x) => x.DataSizePerDay)
                                             .FormatWith(Globals.Formatters.BytesFormatter)
                                             .AlignText(DevExpress.Utils.HorzAlignment.Near, true))
                         .AddColumn(c => c.NewColumn(Resources.ArchiveStatsEntryDetailView_StatusUpdateTime_FieldName, 200, (ArchiveStatsEntryGridItem x) => x.StatusTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                         .AddColumn(c => c
                                             .NewTextColumn(Resources.ArchiveStatsEntryDetailView_Information_FieldName, 200, (ArchiveStatsEntryGridItem x) => x.StorageErrorCode)
                                             .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText)
                                             .FormatWith(Globals.Formatters.ResultFormatter));
          // Runs after every AddColumn call so that it reaches every caption, including the last
          // one.
          _gridView.CapitalizeColumnCaptions();
      }

      /// <summary>
      /// Returns casted ViewModel
      /// </summary>
      private ArchiveStatsEntryDetailViewModel ArchiveStatsEntryDetailViewModel
      {
          // Two steps: cast ViewModel to the dialog view model, then read its nested detail view
          // model. If ViewModel is null the cast yields null and the member access throws
          // NullReferenceException.
          get { return ((ArchiveStatsEntryDetailDialogViewModel) ViewModel).ArchiveStatsEntryDetailViewModel; }
      }

      #region ViewModel pass-through

      public IDialogViewModel DialogViewModel
      {
          // A direct cast, so it throws InvalidCastException if the view model does not implement
          // IDialogViewModel.
          get { return (IDialogViewModel) ViewModel; }
      }

      public IButtonControl AcceptButton
      {
          // Null means no button is the dialog's accept button.
          get { return null; }
      }

      public IButtonControl CancelButton
      {
          // The OK button is returned here, so closing through OK goes through the cancel path.
          get { return _ok; }
      }
      #endregion
  
      #region  Bindings

      protected override void BindViewModel()
      {
          // AutoFit comes after the data source is assigned so that column widths are measured
          // against the loaded rows.
          _grid.DataSource = ArchiveStatsEntryDetailViewModel.ItemsSource;
          _gridView.AutoFit();
      }
    
      /// <summary>
      /// Reverses BindViewModel: clearing DataSource releases the grid's reference to the item
      /// list, and ControlBindings.Clear drops any control bindings.
      /// </summary>
      protected override void UnbindViewModel()
      {
          // remove item sources ..
          _grid.DataSource = null;
        
          // remove bindings ..
          ControlBindings.Clear();
      }
      #endregion

      /// <summary>
      /// Set once in the constructor and kept for the view's lifetime.
      /// </summary>
      private readonly GridViewBinder _gridViewBinder;
      
  }
}
